namespace ControllerServiceModel.Datastore;

/// <summary>
/// MSRP latency error flag of an input stream.
/// </summary>
public record StreamMsrpLatencyErrorChangedEvent(ulong EntityId, ushort StreamIndex, bool HasError);
