// Stands in for the native AVDECC controller library: the controller.
using System;
using System.Collections.Generic;
using System.Linq;
using Observer = la.avdecc.controller.Controller.Observer;

namespace la.native {

/// <summary>
/// A controller online on one network interface of this machine. It keeps the entities it knows in
/// <see cref="_entities"/> and tells its observers when they come and go. Observer callbacks run on the
/// thread that caused them, outside the controller's lock, so observers may call back into it.
/// </summary>
internal partial class Controller {
  private readonly object _lock = new object();
  private readonly List<Observer> _observers = new List<Observer>();
  /// <summary>
  /// The entities the controller knows, by entity ID.
  /// </summary>
  private readonly Dictionary<ulong, ControlledEntity> _entities = new Dictionary<ulong, ControlledEntity>();

  private Controller(NetworkInterface networkInterface, ushort progId, string preferedLocale, string executorName, la.avdecc.entity.controller.Interface? virtualInterface) {
    NetworkInterface = networkInterface;
    ProgId = progId;
    PreferedLocale = preferedLocale;
    ExecutorName = executorName;
    VirtualInterface = virtualInterface;
    var mac = networkInterface.MacAddress;
    // EUI-64 from the interface's MAC address, with the program id in place of the FF-FE filler so that
    // several controllers on one interface get distinct IDs.
    ControllerEID = new UniqueIdentifier(((ulong)mac[0] << 56) | ((ulong)mac[1] << 48) | ((ulong)mac[2] << 40) | ((ulong)progId << 24)
                                         | ((ulong)mac[3] << 16) | ((ulong)mac[4] << 8) | mac[5]);
  }

  /// <summary>
  /// The interface the controller is online on.
  /// </summary>
  public NetworkInterface NetworkInterface { get; }

  /// <summary>
  /// Program id given at creation.
  /// </summary>
  public ushort ProgId { get; }

  /// <summary>
  /// Locale used to pick localized strings.
  /// </summary>
  public string PreferedLocale { get; }

  /// <summary>
  /// Name of the executor the controller runs on.
  /// </summary>
  public string ExecutorName { get; }

  /// <summary>
  /// Entity ID of the controller.
  /// </summary>
  public UniqueIdentifier ControllerEID { get; }

  /// <summary>
  /// Where commands to virtual entities go; it decides their result.
  /// </summary>
  public la.avdecc.entity.controller.Interface? VirtualInterface { get; }

  /// <summary>
  /// Goes online on a network interface of this machine. The executor must already be registered.
  /// </summary>
  public static Controller Create(string interfaceId, ushort progId, string preferedLocale, string executorName, la.avdecc.entity.controller.Interface? virtualInterface) {
    var networkInterface = NetworkInterfaces.Find(interfaceId)
                           ?? throw new la.avdecc.controller.ControllerException($"Network interface not found: {interfaceId}");
    if (!Executors.IsRegistered(executorName)) {
      throw new la.avdecc.controller.ControllerException($"No executor registered as {executorName}");
    }
    return new Controller(networkInterface, progId, preferedLocale, executorName, virtualInterface);
  }

  /// <summary>
  /// Goes offline: every known entity goes offline for the observers still registered.
  /// </summary>
  public void Destroy() {
    List<ControlledEntity> entities;
    lock (_lock) {
      entities = _entities.Values.ToList();
      _entities.Clear();
    }
    foreach (var entity in entities) {
      Notify(entity, (observer, controller, wrapped) => observer.onEntityOffline(controller, wrapped));
    }
  }

  /// <summary>
  /// Adds an observer and tells it about every entity already online.
  /// </summary>
  public void RegisterObserver(Observer observer) {
    List<ControlledEntity> entities;
    lock (_lock) {
      if (_observers.Contains(observer)) {
        return;
      }
      _observers.Add(observer);
      entities = _entities.Values.ToList();
    }
    foreach (var entity in entities) {
      observer.onEntityOnline(Wrap(), Wrap(entity));
    }
  }

  /// <summary>
  /// Removes an observer (observers compare with Equals).
  /// </summary>
  public void UnregisterObserver(Observer observer) {
    lock (_lock) {
      _observers.Remove(observer);
    }
  }

  /// <summary>
  /// Whether an observer is registered (observers compare with Equals).
  /// </summary>
  public bool IsObserverRegistered(Observer observer) {
    lock (_lock) {
      return _observers.Contains(observer);
    }
  }

  /// <summary>
  /// The entity with this ID, or null.
  /// </summary>
  public ControlledEntity? GetEntity(ulong entityId) {
    lock (_lock) {
      return _entities.TryGetValue(entityId, out var entity) ? entity : null;
    }
  }

  /// <summary>
  /// Puts an entity online (replacing one with the same ID) and tells the observers.
  /// </summary>
  public void AddEntity(ControlledEntity entity) {
    ControlledEntity? replaced;
    lock (_lock) {
      _entities.TryGetValue(entity.EntityId, out replaced);
      _entities[entity.EntityId] = entity;
    }
    if (replaced != null) {
      Notify(replaced, (observer, controller, wrapped) => observer.onEntityOffline(controller, wrapped));
    }
    Notify(entity, (observer, controller, wrapped) => observer.onEntityOnline(controller, wrapped));
  }

  /// <summary>
  /// Takes an entity offline and tells the observers; false if it was not known.
  /// </summary>
  public bool RemoveEntity(ulong entityId) {
    ControlledEntity? entity;
    lock (_lock) {
      if (_entities.TryGetValue(entityId, out entity)) {
        _entities.Remove(entityId);
      }
    }
    if (entity == null) {
      return false;
    }
    Notify(entity, (observer, controller, wrapped) => observer.onEntityOffline(controller, wrapped));
    return true;
  }

  /// <summary>
  /// The entities the controller knows.
  /// </summary>
  public List<ControlledEntity> GetEntities() {
    lock (_lock) {
      return _entities.Values.ToList();
    }
  }

  /// <summary>
  /// Calls every registered observer about an entity, with the managed views of the controller and of
  /// the entity.
  /// </summary>
  public void Notify(ControlledEntity entity, Action<Observer, la.avdecc.controller.Controller, la.avdecc.controller.ControlledEntity> callback) {
    List<Observer> observers;
    lock (_lock) {
      observers = _observers.ToList();
    }
    foreach (var observer in observers) {
      callback(observer, Wrap(), Wrap(entity));
    }
  }

  private la.avdecc.controller.Controller Wrap() {
    return new la.avdecc.controller.Controller(NativeHandles.Ref(this), false);
  }

  /// <summary>
  /// Managed view of an entity, as observers and command results receive it.
  /// </summary>
  public static la.avdecc.controller.ControlledEntity Wrap(ControlledEntity entity) {
    return new la.avdecc.controller.ControlledEntity(NativeHandles.Ref(entity), false);
  }
}

}
