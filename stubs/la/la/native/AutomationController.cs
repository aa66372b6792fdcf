// Stands in for the native AVDECC controller library: the automation controller.
using System;
using System.Collections.Generic;
using System.Linq;
using Status = la.atdeccAutomation.EntityConfiguration.Status;

namespace la.native {

/// <summary>
/// Automation controller: keeps the configuration wanted for each entity and reports its status to the
/// registered observers. It works on the controller it was put online with.
/// </summary>
internal class AutomationController {
  private readonly object _lock = new object();
  private readonly List<AutomationControllerObserver> _observers = new List<AutomationControllerObserver>();
  private readonly Dictionary<ulong, EntityConfiguration> _configurations = new Dictionary<ulong, EntityConfiguration>();
  private readonly Dictionary<ulong, Status> _statuses = new Dictionary<ulong, Status>();

  /// <summary>
  /// The controller this automation works on while online.
  /// </summary>
  public Controller? Controller { get; private set; }

  /// <summary>
  /// Whether a controller is attached.
  /// </summary>
  public bool IsOnline => Controller != null;

  /// <summary>
  /// Attaches the controller.
  /// </summary>
  public void SetOnline(Controller controller) {
    Controller = controller;
  }

  /// <summary>
  /// Detaches the controller, and forgets every configuration if asked to.
  /// </summary>
  public void SetOffline(bool removeAllEntityConfigurations) {
    Controller = null;
    if (removeAllEntityConfigurations) {
      List<ulong> removed;
      lock (_lock) {
        removed = _configurations.Keys.ToList();
        _configurations.Clear();
        _statuses.Clear();
      }
      foreach (var entityId in removed) {
        NotifyStatus(entityId, Status.None);
      }
    }
  }

  /// <summary>
  /// Adds an observer; with <paramref name="triggerEvents"/> it is told the status of every configuration.
  /// </summary>
  public void Register(AutomationControllerObserver observer, bool triggerEvents) {
    List<KeyValuePair<ulong, Status>> statuses;
    lock (_lock) {
      if (!_observers.Contains(observer)) {
        _observers.Add(observer);
      }
      statuses = _statuses.ToList();
    }
    if (triggerEvents) {
      foreach (var (entityId, status) in statuses) {
        TellStatus(observer, entityId, status);
      }
    }
  }

  /// <summary>
  /// Removes an observer.
  /// </summary>
  public void Unregister(AutomationControllerObserver observer) {
    lock (_lock) {
      _observers.Remove(observer);
    }
  }

  /// <summary>
  /// Stores the configuration wanted for an entity; it waits there until it is applied.
  /// </summary>
  public void SetEntityConfiguration(ulong entityId, EntityConfiguration configuration) {
    lock (_lock) {
      _configurations[entityId] = configuration;
      _statuses[entityId] = Status.Pending;
    }
    NotifyStatus(entityId, Status.Pending);
  }

  /// <summary>
  /// Forgets the configuration of an entity.
  /// </summary>
  public void RemoveEntityConfiguration(ulong entityId) {
    bool removed;
    lock (_lock) {
      removed = _configurations.Remove(entityId);
      _statuses.Remove(entityId);
    }
    if (removed) {
      NotifyStatus(entityId, Status.None);
    }
  }

  /// <summary>
  /// Status of the configuration of an entity; an entity that is neither configured nor known to the
  /// controller is an error.
  /// </summary>
  public Status GetEntityConfigurationStatus(ulong entityId) {
    lock (_lock) {
      if (_statuses.TryGetValue(entityId, out var status)) {
        return status;
      }
    }
    if (Controller?.GetEntity(entityId) == null) {
      throw new la.atdeccAutomation.Exception(la.atdeccAutomation.Exception.Type.InvalidEntity, $"Unknown entity 0x{entityId:X16}");
    }
    return Status.None;
  }

  /// <summary>
  /// The configuration wanted for an entity, or null.
  /// </summary>
  public EntityConfiguration? GetEntityConfiguration(ulong entityId) {
    lock (_lock) {
      return _configurations.TryGetValue(entityId, out var configuration) ? configuration : null;
    }
  }

  /// <summary>
  /// Records a new status and tells every observer.
  /// </summary>
  public void NotifyStatus(ulong entityId, Status status) {
    foreach (var observer in Observers()) {
      TellStatus(observer, entityId, status);
    }
  }

  /// <summary>
  /// Tells every observer why a configuration waits; the parameters are the entities it waits for.
  /// </summary>
  public void NotifyPendingReason(ulong entityId, la.atdeccAutomation.EntityConfiguration.PendingReason reason, IEnumerable<ulong> parameters) {
    var list = parameters.Select(p => new UniqueIdentifier(p)).ToList();
    foreach (var observer in Observers()) {
      observer.PendingReasonChanged?.Invoke(NativeHandles.Own(new UniqueIdentifier(entityId)), (int)reason, NativeHandles.Ref(list));
    }
    GC.KeepAlive(list);
  }

  private static void TellStatus(AutomationControllerObserver observer, ulong entityId, Status status) {
    observer.StatusChanged?.Invoke(NativeHandles.Own(new UniqueIdentifier(entityId)), (int)status);
  }

  private List<AutomationControllerObserver> Observers() {
    lock (_lock) {
      return _observers.ToList();
    }
  }
}

}
