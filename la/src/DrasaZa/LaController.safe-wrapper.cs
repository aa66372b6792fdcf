/*
 * Wraps another ILaController and forwards every member to it, running most of the state-changing
 * calls one at a time through a single lock owned by this instance. The CallSafe helpers run the
 * forwarded call inside that lock. They turn a ControlledEntityException into an error log entry
 * and, for calls that return something, into a fallback value. Loading virtual entities and
 * exporting the network state take the lock but let exceptions through. Observer registration,
 * configuration reset and status, firmware upgrade and reboot are forwarded with neither lock nor
 * catch.
 */
using la.atdeccAutomation;
using la.avdecc;
using la.avdecc.controller;
using NLog;

using Sentry;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using ControllerService.Datastore;
using ControllerService.Datastore.Model;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;

namespace DrasaZa;

#pragma warning disable CS8625

/// <summary>
/// Calls made directly on the wrapped controller, or through another wrapper instance, are not
/// covered by this instance's lock.
/// </summary>
public class LaControllerSafe(ILaController wrapped) : ILaController
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    private readonly ILaController _wrapped = wrapped;
    /// <summary>
    /// Every locked forward and both CallSafe overloads take this lock, so at most one of those
    /// calls runs against the wrapped controller at a time.
    /// </summary>
    private readonly object _lock = new object();

    public bool IsOnline => _wrapped.IsOnline;

    public ushort ProgId => _wrapped.ProgId;

    public ulong ControllerEntityId => _wrapped.ControllerEntityId;

    /// <summary>
    /// Takes the lock but catches nothing, so a failed load reaches the caller as an exception
    /// rather than as a false result.
    /// </summary>
    public bool LoadVirtualEntities(string path, bool binary)
    {
        lock (_lock)
          return _wrapped.LoadVirtualEntities(path, binary);
    }
    public bool LoadVirtualEntity(string path, bool binary)
    {
        lock (_lock)
          return _wrapped.LoadVirtualEntity(path, binary);
    }

    public void UnloadVirtualEntity(ulong entityId)
    {
        lock (_lock)
          _wrapped.UnloadVirtualEntity(entityId);
    }

    public bool ExportFullNetworkState(string path, bool binary)
    {
        lock (_lock)
          return _wrapped.ExportFullNetworkState(path, binary);
    }

    public void SetInputStreamName(ulong entityId, ushort streamIndex, string name)
        => CallSafe(() => _wrapped.SetInputStreamName(entityId, streamIndex, name));

    public void SetEntityConfiguration(ulong entityId, EntityConfiguration configuration)
        => CallSafe(() => _wrapped.SetEntityConfiguration(entityId, configuration));

    /// <summary>
    /// Forwarded without the lock, so it can run while a locked call is in progress, and any
    /// exception reaches the caller.
    /// </summary>
    public void ResetEntityConfiguration(ulong entityId)
        => _wrapped.ResetEntityConfiguration(entityId);

    public EntityConfiguration.Status GetEntityConfigurationStatus(ulong entityId)
        => _wrapped.GetEntityConfigurationStatus(entityId);

    public void Identify(ulong entityId, long duration)
        => CallSafe(() => _wrapped.Identify(entityId, duration));

    public void SetName(ulong entityId, string name)
        => CallSafe(() => _wrapped.SetName(entityId, name));

    public void SetOffline()
        => CallSafe(() => _wrapped.SetOffline());

    public void SetOnline(string interfaceId)
        => CallSafe(() => _wrapped.SetOnline(interfaceId));

    public void SetOutputStreamName(ulong entityId, ushort streamIndex, string name)
        => CallSafe(() => _wrapped.SetOutputStreamName(entityId, streamIndex, name));

    /// <summary>
    /// Registration takes neither the lock nor the exception handling, so it never waits for a
    /// locked call to finish.
    /// </summary>
    public void RegisterAutomationObserver(AutomationController.Observer observer)
        => _wrapped.RegisterAutomationObserver(observer);

    public void RegisterObserver(ControllerObserver observer)
        => _wrapped.RegisterObserver(observer);

    public void UnregisterAutomationObserver(AutomationController.Observer observer)
        => _wrapped.UnregisterAutomationObserver(observer);

    public void UnregisterObserver(ControllerObserver observer)
        => _wrapped.UnregisterObserver(observer);

    public void SetAudioClusterName(ulong entityId, ushort clusterIndex, string newName)
        => CallSafe(() => _wrapped.SetAudioClusterName(entityId, clusterIndex, newName));

    public void SetStreamPortOutputAudioMappings(ulong entityId, IEnumerable<ChannelMapping> mappings)
        => CallSafe(() => _wrapped.SetStreamPortOutputAudioMappings(entityId, mappings));

    public void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex)
        => CallSafe(() => _wrapped.SetClockSource(entityId, clockDomainIndex, clockSourceIndex));

    public void SetConfiguration(ulong entityId, ushort configurationIndex)
    => CallSafe(() => _wrapped.SetConfiguration(entityId, configurationIndex));

    /// <summary>
    /// On a ControlledEntityException the caller gets false, which can't be told apart from a false
    /// returned by the wrapped controller.
    /// </summary>
    public bool Lock(ulong entityId)
        => CallSafe(() => _wrapped.Lock(entityId), false);

    public bool Unlock(ulong entityId)
        => CallSafe(() => _wrapped.Unlock(entityId), false);

    /// <summary>
    /// The empty fallback list is allocated on every call, even when the wrapped call succeeds,
    /// because the argument is evaluated before CallSafe runs.
    /// </summary>
    public IEnumerable<IAvdeccConnection> UnbindAllStreams(ulong entityId)
        => CallSafe(() => _wrapped.UnbindAllStreams(entityId), new List<IAvdeccConnection>());

    public void SetAudioUnitSamplingRate(ulong entityId, ushort audioUnitIndex, uint samplingRate)
    => CallSafe(() => _wrapped.SetAudioUnitSamplingRate(entityId, audioUnitIndex, samplingRate));

    public void SetOutputStreamFormat(ulong entityId, ushort index, ulong streamFormat)
    => CallSafe(() => _wrapped.SetOutputStreamFormat(entityId, index, streamFormat));

    /// <summary>
    /// Returns the wrapped task unchanged and takes no lock, so the upgrade's work can run
    /// alongside locked calls.
    /// </summary>
    public Task PerformFirmwareUpgrade(ulong entityId, FirmwareUpgradeMemoryObject descriptor, byte[] bytes, IProgress<FirmwareUpgradeProgressData> progressHandle, CancellationToken cancellationToken = default)
        => _wrapped.PerformFirmwareUpgrade(entityId, descriptor, bytes, progressHandle, cancellationToken);

    public void Reboot(ulong entityId)
        => _wrapped.Reboot(entityId);

    /// <summary>
    /// Only ControlledEntityException is swallowed. Any other exception propagates, and the lock
    /// statement still releases the lock as it unwinds.
    /// </summary>
    private void CallSafe(Action action)
    {
        try
        {
            lock (_lock)
            {
              action();
            }
        }
        catch (ControlledEntityException e)
        {
            _logger.Error<ControlledEntityException>(e);
        }
    }

    /// <summary>
    /// Returns the wrapped result on success and defaultValue when a ControlledEntityException is
    /// thrown; for example, Lock gets false and PreloadEntities gets an empty dictionary.
    /// </summary>
    private T CallSafe<T>(Func<T> func, T defaultValue)
    {
        try
        {
            lock (_lock)
            {
                return func();
            }
        }
        catch (ControlledEntityException e)
        {
            _logger.Error<ControlledEntityException>(e);
            return defaultValue;
        }
    }

    /// <summary>
    /// A failure yields an empty dictionary, so callers see no preloaded entities instead of an
    /// error.
    /// </summary>
    public Dictionary<ulong, PreloadedEntityData> PreloadEntities(string tempPath)
        => CallSafe(() => _wrapped.PreloadEntities(tempPath), new Dictionary<ulong, PreloadedEntityData>());
}
