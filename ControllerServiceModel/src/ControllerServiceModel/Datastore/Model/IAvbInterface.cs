namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// An AVB interface of an entity.
/// </summary>
public interface IAvbInterface
{
    /// <summary>MAC address as a 48-bit number.</summary>
    ulong MacAddress { get; }
    /// <summary>gPTP propagation delay (ns).</summary>
    uint PropagationDeley { get; }
    /// <summary>gPTP clock identity.</summary>
    ulong ClockIdentity { get; }
    /// <summary>gPTP path trace (clock identities).</summary>
    IEnumerable<ulong> AsPath { get; }
}
