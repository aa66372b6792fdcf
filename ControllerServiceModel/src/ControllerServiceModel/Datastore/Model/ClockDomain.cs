namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// A clock domain of an entity with its clock sources.
/// </summary>
public class ClockDomain(ushort index, List<IClockSource> clockSources, IClockSource selectedClockSource)
{
    /// <summary>Clock domain index.</summary>
    public ushort Index { get; } = index;
    /// <summary>Clock sources of the domain.</summary>
    public List<IClockSource> ClockSources { get; } = clockSources;
    /// <summary>Current clock source.</summary>
    public IClockSource SelectedClockSource { get; set; } = selectedClockSource;
    /// <summary>Entity id of the media clock reference of the domain.</summary>
    public ulong MediaClockReference { get; set; }
}
