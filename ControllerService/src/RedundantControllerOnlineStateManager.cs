using ControllerServiceModel.Datastore.Interfaces;

namespace ControllerService;

/// <summary>
/// Interface selection and online state of the primary (index 0) and secondary (index 1)
/// controller. Each manager's events are passed on with the manager's index.
/// </summary>
public class RedundantControllerOnlineStateManager : IRedundantControllerOnlineStateManager, IDisposable
{
    private readonly IControllerOnlineStateManager[] _managers;

    /// <summary>
    /// Set once disposed.
    /// </summary>
    protected bool _disposed;

    /// <inheritdoc/>
    public event EventHandler<ControllerOnlineStatusState>? OnlineStatusChanged;

    /// <inheritdoc/>
    public event EventHandler<ControllerInterfacesIdState>? InterfaceIdChanged;

    /// <summary>
    /// Takes the managers of the primary and the secondary controller.
    /// </summary>
    public RedundantControllerOnlineStateManager(IControllerOnlineStateManager primary, IControllerOnlineStateManager secondary)
    {
        _managers = [primary, secondary];
        foreach (var manager in _managers)
            Subscribe(manager);
    }

    /// <inheritdoc/>
    public uint InterfacesCount => (uint)_managers.Length;

    /// <summary>
    /// Sets the interface id of each index in the dictionary, in its order.
    /// </summary>
    public void SetInterfacesId(Dictionary<uint, string> interfacesId)
    {
        foreach (var (index, interfaceId) in interfacesId)
            SetInterfaceId(index, interfaceId);
    }

    /// <summary>
    /// The manager moves its controller to the interface, which brings it online when the
    /// interface is up.
    /// </summary>
    public void SetInterfaceId(uint index, string interfaceId)
    {
        _managers[index].InterfaceId = interfaceId;
    }

    /// <inheritdoc/>
    public string? GetInterfaceId(uint index)
    {
        return _managers[index].InterfaceId;
    }

    /// <inheritdoc/>
    public bool IsInterfaceOnline(uint index)
    {
        return _managers[index].IsOnline;
    }

    /// <summary>
    /// Replaces the manager at an index. The old manager is detached first and then loses its
    /// interface id, so it neither reports to this object nor brings its controller online again
    /// on a later adapter change. The new manager's state is reported for the index; its
    /// interface id is for the caller to set.
    /// </summary>
    protected void SetController(int index, IControllerOnlineStateManager manager)
    {
        var oldManager = _managers[index];
        Unsubscribe(oldManager);
        oldManager.InterfaceId = null;

        _managers[index] = manager;
        Subscribe(manager);

        OnlineStatusChanged?.Invoke(this, new ControllerOnlineStatusState((uint)index, manager.IsOnline));
    }

    private void Subscribe(IControllerOnlineStateManager manager)
    {
        manager.OnlineStatusChanged += OnManagerOnlineStatusChanged;
        manager.InterfaceIdChanged += OnManagerInterfaceIdChanged;
    }

    private void Unsubscribe(IControllerOnlineStateManager manager)
    {
        manager.OnlineStatusChanged -= OnManagerOnlineStatusChanged;
        manager.InterfaceIdChanged -= OnManagerInterfaceIdChanged;
    }

    private void OnManagerOnlineStatusChanged(object? sender, bool isOnline)
    {
        var index = Array.IndexOf(_managers, sender);
        if (index >= 0)
            OnlineStatusChanged?.Invoke(this, new ControllerOnlineStatusState((uint)index, isOnline));
    }

    private void OnManagerInterfaceIdChanged(object? sender, string? interfaceId)
    {
        var index = Array.IndexOf(_managers, sender);
        if (index >= 0)
            InterfaceIdChanged?.Invoke(this, new ControllerInterfacesIdState((uint)index, interfaceId));
    }

    /// <summary>
    /// Detaches from the managers.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Detaches from the managers when disposing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposed)
            return;

        if (disposing)
        {
            foreach (var manager in _managers)
                Unsubscribe(manager);
        }

        _disposed = true;
    }
}
