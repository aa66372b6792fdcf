namespace ViewModels.Routing;

/// <summary>
/// The kind of device a routing channel belongs to.
/// </summary>
public enum ChannelType
{
    OnlineMilan,
    NonMilan,
    Offline
}
