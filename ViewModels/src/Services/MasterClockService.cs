/*
 * Groups the watched devices into clock domains and writes the result to each device's
 * ClockDomainState on the UI thread. The service subscribes to the collection and to each device's
 * PropertyChanged. Adding or removing devices, or a DefaultClockDomain change, schedules a delayed
 * recalculation on a snapshot of the list and cancels any pending one. The constructor runs one
 * recalculation at once. Milan devices are keyed by the master clock domain of their index-0 clock
 * domain; without one, a device with input clock streams becomes its own domain. When there are
 * several domains, they are labelled A, B, C and so on, a message-center notice is posted whenever
 * the multiple-domain error turns on or off, and ClockDomainsRecalculated is raised after each
 * completed run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Communication.Interfaces.MessageCenter;
using Model;
using Model.Controller;
using Model.MessageCenter;
using NLog;
using ViewModels.CommonObservables;
using ViewModels.Services.Interfaces;

namespace ViewModels.Services
{
    public class MasterClockService
    {
        /// <summary>
        /// Debounce delay in milliseconds: changes arriving within 100 ms of each other lead to a
        /// single recalculation.
        /// </summary>
        private const int _delay = 100;

        private readonly Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        private readonly ObservableCollection<ObservableDevice> _devices;
        /// <summary>
        /// Replaced on every schedule. Cancelling it drops the pending delayed run.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Used only to number log lines so the messages of one run can be told apart.
        /// </summary>
        private uint _recalculateCounter = 0;
        private readonly IDispatcherService _dispatcherService;
        private readonly IMessageCenterService _messageCenterService;
        /// <summary>
        /// Last reported error state. Because it starts false, a first result of zero or one domain
        /// posts no notice.
        /// </summary>
        private bool _errorMultipleDomains = false;
        public event EventHandler<EventArgs>? ClockDomainsRecalculated;

        public MasterClockService(ObservableCollection<ObservableDevice> devices, IMessageCenterService messageCenterService, IDispatcherService dispatcherService)
        {
            _dispatcherService = dispatcherService;
            _messageCenterService = messageCenterService;

            _devices = devices;
            _devices.CollectionChanged += OnDevicesCollectionChanged;
            foreach (var device in _devices)
            {
                device.PropertyChanged += OnDevicePropertyChanged;
            }
            // Runs synchronously with no token, so the first grouping cannot be cancelled.
            RecalculateClockDomains(devices, null);
        }

        private void OnDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Events from any other collection are ignored.
            if (sender == _devices)
            {
                if (e.NewItems != null)
                {
                    foreach (ObservableDevice device in e.NewItems)
                    {
                        device.PropertyChanged += OnDevicePropertyChanged;

                        _logger.Debug($"Device added {device.Name} 0x{GetMasterClockDomainEntityId(device):X16}");
                    }
                }

                if (e.OldItems != null)
                {
                    foreach (ObservableDevice device in e.OldItems)
                    {
                        device.PropertyChanged -= OnDevicePropertyChanged;
                    }
                }

                ScheduleRecalculateClockDomains();
            }
        }

        private void OnDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ObservableDevice.DefaultClockDomain))
            {
                if (sender is ObservableDevice device)
                {
                    _logger.Debug($"DefaultClockDomain updated {device.Name} 0x{GetMasterClockDomainEntityId(device):X16}");
                }
                ScheduleRecalculateClockDomains();
            }
        }

        private void ScheduleRecalculateClockDomains()
        {
            // Snapshot taken now, so the delayed run works on the list as it was at this change,
            // even if the collection changes later.
            var copyOfDevices = new List<ObservableDevice>(_devices);

            // Cancelling the previous source abandons its pending delay or continuation. A run
            // already in progress stops at its next cancellation check.
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
            _cancellationTokenSource = new CancellationTokenSource();

            var cancellationToken = _cancellationTokenSource.Token;

            // The continuation runs after the delay and is skipped if the token is cancelled
            // first. It may run off the UI thread, which is why device updates go through the
            // dispatcher.
            _ = Task.Delay(_delay, cancellationToken).ContinueWith(t => RecalculateClockDomains(copyOfDevices, cancellationToken), cancellationToken);
        }

        private ulong? GetMasterClockDomainEntityId(ObservableDevice device)
        {
            // Returns null when the device has no clock domain with index 0. The caller also
            // treats a master domain of 0 as no domain.
            return device.CoreDevice.ClockDomains.FirstOrDefault(c => c.Index == 0)?.MasterClockDomain;
        }

        private void RecalculateClockDomains(ICollection<ObservableDevice> devices, CancellationToken? cancellationToken)
        {
            // Post-increment, so the first run is logged as 0.
            var recalculateCounter = _recalculateCounter++;

            try
            {
                _logger.Info($"RecalculateClockDomains {recalculateCounter}");
                cancellationToken?.ThrowIfCancellationRequested();

                // With no devices, the method returns early: devices are not updated, the error
                // flag is left as it is and the event is not raised.
                if (devices.Count == 0)
                {
                    _logger.Info($"No devices {recalculateCounter}\n");
                    return;
                }

                var domains = new Dictionary<ulong, List<ObservableDevice>>();
                var devicesWithoutDomain = new List<ObservableDevice>();

                foreach (var device in devices)
                {
                    var masterClockDomain = GetMasterClockDomainEntityId(device);

                    // Non-Milan devices are only logged. They join no domain and their
                    // ClockDomainState is not touched.
                    if (device.MilanCompliance != MilanCompliance.NonMilan)
                    {
                        if (masterClockDomain.HasValue && masterClockDomain != 0)
                        {
                            if (!domains.TryGetValue(masterClockDomain.Value, out var list))
                            {
                                list = new List<ObservableDevice>();
                                domains[masterClockDomain.Value] = list;
                            }
                            list.Add(device);
                        }
                        else
                        {
                            // A device with no domain and no input clock streams goes to the
                            // without-domain list. One that has input streams forms its own
                            // one-device domain keyed by its EntityId. For example, a Milan device
                            // with no domain and two input clock streams becomes domain EntityId
                            // containing just itself.
                            if (device.CoreDevice.InputClockStreams.Count == 0)
                            {
                                devicesWithoutDomain.Add(device);
                            }
                            else
                            {
                                domains[device.CoreDevice.EntityId] = new List<ObservableDevice>() { device };
                            }
                        }
                    }

                    _logger.Info($"{device.EntityId} {device.Name} 0x{masterClockDomain:X16}");
                }

                LogStatus(domains, devicesWithoutDomain);

                // Second check, so a run that was superseded during grouping does not touch the
                // UI.
                cancellationToken?.ThrowIfCancellationRequested();

                NotifyUI(domains, devicesWithoutDomain);

                ClockDomainsRecalculated?.Invoke(this, new EventArgs());

                _logger.Info($"Operation finished {recalculateCounter}\n");
            }
            catch (OperationCanceledException)
            {
                _logger.Info($"Operation canceled {recalculateCounter}\n");
            }
        }

        private void LogStatus(Dictionary<ulong, List<ObservableDevice>> domains, List<ObservableDevice> devicesWithoutDomain)
        {
            foreach (var (domainKey, deviceList) in domains)
            {
                _logger.Info($"domainKey: " + EntityIdUtils.Format(domainKey));
                foreach (var device in deviceList)
                {
                    _logger.Info($"    {device.EntityId} {device.Name}");
                }
            }

            _logger.Info("withoutDomain:");
            foreach (var device in devicesWithoutDomain)
            {
                _logger.Info($"    {device.EntityId} {device.Name}");
            }
        }

        private void NotifyUI(Dictionary<ulong, List<ObservableDevice>> domains, List<ObservableDevice> devicesWithoutDomain)
        {
            // Captured by the UI-thread lambda and advanced once per domain, in the order the
            // dictionary is enumerated.
            int domainIndex = 0;
            // Reached when every device is non-Milan or in the without-domain list. Devices keep
            // their previous ClockDomainState in this case.
            if (domains.Count == 0)
            {
                SetErrorMultipleDomains(false);
                return;
            }
            else if (domains.Count == 1)
            {
                SetErrorMultipleDomains(false);
                var domain = domains.First();
                // The lists captured here are built fresh for each run, so a later recalculation
                // cannot change them before this delegate runs.
                _dispatcherService.RunOnUiThread(() =>
                {
                    _logger.Info("    only one domain");
                    // With a single domain, names are empty, and devices without a domain are
                    // rated against the only domain's key.
                    domain.Value.ForEach(d => d.ClockDomainState = new ClockDomainState(string.Empty, GetState(d, domain.Key, domains.Count), IsLockedToMediaStream(d)));
                    devicesWithoutDomain.ForEach(d => d.ClockDomainState = new ClockDomainState(string.Empty, GetState(d, domain.Key, domains.Count), IsLockedToMediaStream(d)));

                    _logger.Info("    only one domain - closed");
                });
            }
            else
            {
                SetErrorMultipleDomains(true);
                _dispatcherService.RunOnUiThread(() =>
                {
                    foreach (var domain in domains)
                    {
                        domain.Value.ForEach(d =>
                        {
                            // With three domains, the first enumerated gets "A", the second "B"
                            // and the third "C".
                            d.ClockDomainState = new ClockDomainState(GetAlphabetIndex(domainIndex), GetState(d, domain.Key, domains.Count), IsLockedToMediaStream(d));
                            _logger.Info("    " + d.Name + " - " + d.ClockDomainState.Name);
                        });
                        domainIndex++;
                    }

                    devicesWithoutDomain.ForEach(d =>
                    {
                        // Leader id 0 means a device with a nonzero entity id can only come out as
                        // CanBeALeader or CannotBeALeader.
                        d.ClockDomainState = new ClockDomainState(string.Empty, GetState(d, 0, domains.Count), IsLockedToMediaStream(d));
                        _logger.Info("    " + d.Name + " - empty");
                    });
                });
            }
        }

        private void SetErrorMultipleDomains(bool hasError)
        {
            // Edge-triggered: a notice is posted only when the state changes, so repeated runs
            // with the same outcome post nothing.
            if (_errorMultipleDomains != hasError)
            {
                if (hasError)
                {
#pragma warning disable CS8625
                    _messageCenterService.AddMessage(new LogMessage(
                        DateTimeOffset.Now,
                        NotificationType.ErrorMultipleClockDomains,
                        NotificationLogLevel.AnimationWarning));
#pragma warning restore CS8625
                }
                else
                {
#pragma warning disable CS8625
                    _messageCenterService.AddMessage(new LogMessage(
                        DateTimeOffset.Now,
                        NotificationType.NoErrorMultipleClockDomains,
                        NotificationLogLevel.AnimationNormal));
#pragma warning restore CS8625
                }

                _errorMultipleDomains = hasError;
            }
        }

        /// <summary>
        /// Returns CannotBeALeader for a device that cannot be a clock source. Otherwise it returns
        /// Leader when the device's EntityId equals the domain key and there are several domains,
        /// OnlyDomainMemberLeader when that is the only domain, and CanBeALeader in all other
        /// cases. Unknown is never returned.
        /// </summary>
        private ClockDomainLeaderState GetState(ObservableDevice d, ulong domainLeaderEntityId, int count)
        {
            var state = ClockDomainLeaderState.Unknown;

            if (!d.CanBeAClockSource)
            {
                state = ClockDomainLeaderState.CannotBeALeader;
            }
            else
            {
                if (d.CoreDevice.EntityId == domainLeaderEntityId)
                {
                    state = count > 1 ? ClockDomainLeaderState.Leader : ClockDomainLeaderState.OnlyDomainMemberLeader;
                }
                else
                {
                    state = ClockDomainLeaderState.CanBeALeader;
                }
            }

            return state;
        }

        /// <summary>
        /// Returns true exactly when the device has no input clock streams.
        /// </summary>
        private bool IsLockedToMediaStream(ObservableDevice d)
        {
            return d.CoreDevice.InputClockStreams.Count == 0;
        }

        /// <summary>
        /// Produces spreadsheet-style letters: 0 gives A, 25 gives Z, 26 gives AA (26/26-1=0 gives
        /// A, 26%26=0 gives A), 27 gives AB, 701 gives ZZ and 702 gives AAA.
        /// </summary>
        private string GetAlphabetIndex(int index)
        {
            if (index < 26)
            {
                return ((char)('A' + index)).ToString();
            }

            return GetAlphabetIndex(index / 26 - 1) + GetAlphabetIndex(index % 26);
        }
    }
}
