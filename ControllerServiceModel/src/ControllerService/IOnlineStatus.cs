namespace ControllerService;

/// <summary>
/// Something that can be brought online on a network interface and taken offline again.
/// </summary>
public interface IOnlineStatus
{
    /// <summary>True while online on an interface.</summary>
    bool IsOnline { get; }

    /// <summary>Goes online on the network interface with the given id.</summary>
    void SetOnline(string interfaceId);

    /// <summary>Goes offline.</summary>
    void SetOffline();
}
