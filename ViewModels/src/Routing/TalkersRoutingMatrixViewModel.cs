/*
 * Shows a selected device's output audio clusters against its talker output streams as a routing
 * matrix, and edits the device's dynamic output channel mappings. Selecting a device rebuilds the
 * channel groups, then the stream rows, then the mapping set; this order matters because mapping
 * mirroring looks clusters and streams up in the first two. Entering edit mode requests exclusive
 * access on the device. Apply, cancel or a device switch leaves edit mode and releases that
 * access. Matrix clicks change only the local mapping set until apply sends it, and service pushes
 * replace that set only outside edit mode.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Communication.Exceptions;
using Model.Analytics;
using Model.AudioClusters;
using Model.DynamicMappings;
using Model.StreamInfo;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using ViewModels.CommandArgs;
using ViewModels.CommonObservables;
using ViewModels.DialogsAndWindows;
using ViewModels.Navigation;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.Routing
{
    public partial class TalkersRoutingMatrixViewModel : ObservableObject, ITalkersRoutingMatrixViewModel, INavigationAware
    {
        private readonly IAudioClustersService _audioClustersService;
        private readonly IStreamInfoService _streamInfoService;
        private readonly IRedundantConnectionsService _redundantConnectionsService;
        private readonly IDispatcherService _dispatcherService;
        private readonly IDynamicMappingsService _mappingsService;
        private readonly ITorvimexDialogService _torvimexDialogService;
        private readonly ILocalizationService _localizationService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// Raised by ProcessNavigation with the stream row that the view should scroll into sight.
        /// </summary>
        public event EventHandler<IStreamItem>? ScrollToStreamRequested;
        /// <summary>
        /// Number of clusters per channel group, used by UpdateChannelGroups to cut the device's
        /// clusters into groups.
        /// </summary>
        public int SelectedChannelsGrouping { get; } = 8;
        public List<PresentationTime> PresentationTimes { get; } = new List<PresentationTime>
        {
            new(250_000),
            new(500_000),
            new(1_000_000),
            new(1_500_000),
            new(2_000_000)
        };

        /// <summary>
        /// Changing the device runs OnSelectedDeviceChanging before the store and
        /// OnSelectedDeviceChanged after it. It also refreshes bindings on ShowMainContent and
        /// IsMappingsEditSupported.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ShowMainContent))]
        [NotifyPropertyChangedFor(nameof(IsMappingsEditSupported))]
        private ObservableDevice? _selectedDevice;

        [ObservableProperty]
        private IReadOnlyList<LogicalChannelGroup> _channelGroups = new List<LogicalChannelGroup>();

        [ObservableProperty]
        private ObservableCollection<IStreamItem> _streamOutputs = new ObservableCollection<IStreamItem>();

        [ObservableProperty]
        private bool _isEditChecked;

        /// <summary>
        /// Working copy of mappings keyed by device entity id. Matrix clicks edit it, and ApplyEdit
        /// sends the entry for the selected device.
        /// </summary>
        [ObservableProperty]
        private ChannelMappingMultiSet _outputChannelMappings = new ChannelMappingMultiSet();

        public TalkersRoutingMatrixViewModel(IAudioClustersService audioClustersService, IStreamInfoService streamInfoService,
            IRedundantConnectionsService redundantConnectionsService, IDynamicMappingsService mappingsService, ITorvimexDialogService dialogService,
            ILocalizationService localizationService, INavigationService navigationService, IDispatcherService dispatcherService)
        {
            _audioClustersService = audioClustersService;
            _streamInfoService = streamInfoService;
            _redundantConnectionsService = redundantConnectionsService;
            _dispatcherService = dispatcherService;
            _mappingsService = mappingsService;
            _torvimexDialogService = dialogService;
            _localizationService = localizationService;
            _navigationService = navigationService;

            // Pushes are taken only for the selected device and only outside edit mode, so a
            // pending local edit is not replaced by incoming device state.
            mappingsService.OutputMappingsUpdated += (s, e) =>
            {
                if (SelectedDevice?.CoreDevice.EntityId == e.EntityId && !IsEditChecked)
                {
                    UpdateOutputChannelMappings();
                }
            };
        }

        public bool ShowMainContent => SelectedDevice != null;
        public bool IsMappingsEditSupported => SelectedDevice is not null && SelectedDevice.CoreDevice.DynamicOutputMappingSupported;

        /// <summary>
        /// A Routing request expands the stream row whose primary or redundant index equals the
        /// requested talker stream index, then asks the view to scroll to it. Other places or
        /// unmatched indices do nothing.
        /// </summary>
        public void ProcessNavigation(NavigationRequest request)
        {
            if (request.TargetPlace == ApplicationPlace.Routing)
            {
                var searchedIndex = request.TargetTalkerStream.StreamIndex;
                var streamItem = StreamOutputs.FirstOrDefault(s => s.Index == searchedIndex || s.RedundantIndex == searchedIndex);
                if (streamItem is not null)
                {
                    streamItem.IsExpanded = true;
                    ScrollToStreamRequested?.Invoke(this, streamItem);
                }
            }
        }

        [RelayCommand]
        private async Task SetPresentationTime(object args)
        {
            if (args is SetPresentationTimeCommandArgs commandArgs)
            {
                // A stream that already has listener connections needs confirmation first. Any
                // result other than an explicit true, whether null from dismissal or false,
                // cancels the change.
                if (commandArgs.OutputStream.ListenerStreamPairs.Count > 0)
                {
                    var vm = new ConfirmationDialogViewModel(_torvimexDialogService, _localizationService)
                    {
                        Title = _localizationService.RetriveLocalizedRawString("Routing_Talkers_StreamPresentationTime"),
                        Content = _localizationService.RetriveLocalizedRawString("Routing_SetPresentationTime_Warning")
                    };

                    await _torvimexDialogService.ShowDialog(vm);

                    if (vm.Result is not bool result || result is false)
                        return;
                }

                // Communication failures are shown in an exception dialog instead of escaping the
                // command.
                try
                {
                    await commandArgs.OutputStream.SetPresentationTime(commandArgs.PresentationTime);
                }
                catch (CommunicationException ex)
                {
                    var vm = new ExceptionDialogViewModel(ex, _torvimexDialogService, false);
                    await _torvimexDialogService.ShowDialog(vm);
                }
            }
        }

        [RelayCommand]
        private void ShowListener(object args)
        {
            // Arguments of any other type are ignored.
            if (args is RoutingOutputStream.ListenerStreamPair pair)
                _navigationService.Navigate(NavigationRequest.RoutingTabShowListenerStream(ApplicationPlace.Routing, pair.Listener.EntityId, pair.ListenerStream.Index));
        }

        [RelayCommand]
        private async Task ChangeClusterName(object args)
        {
            if (args is NameChangedCommandArgs commandArgs && commandArgs.DataContext is ChannelItem channelItem)
            {
                try
                {
                    // A null name is sent as an empty string. A locked entity brings up the locked
                    // dialog instead of throwing.
                    await channelItem.ChangeName(commandArgs.NewName ?? string.Empty);
                }
                catch (EntityLockedException)
                {
                    await _torvimexDialogService.ShowDialog<IEntityLockedDialogViewModel>();
                }
            }
        }

        [RelayCommand]
        private async Task ApplyEdit()
        {
            // Edit mode is left first; OnIsEditCheckedChanged acts only on true, so access stays
            // held until the release below. That release runs whether or not the send failed.
            IsEditChecked = false;

            var editedDevice = SelectedDevice!.CoreDevice;
            ulong deviceId = editedDevice.EntityId;

            try
            {
                await _mappingsService.SetDynamicOutputMappings(deviceId, OutputChannelMappings.Mappings[deviceId]);
            }
            catch (CommunicationException ex)
            {
                var vm = new ExceptionDialogViewModel(ex, _torvimexDialogService, false);
                await _torvimexDialogService.ShowDialog(vm);
            }

            editedDevice.ReleaseExclusiveAccess();

            // Rebuilds the working set from the mappings service's current state, replacing the
            // local copy.
            UpdateOutputChannelMappings();
        }

        [RelayCommand]
        private void CancelEdit()
        {
            // Discards local edits by releasing access and reloading the set from the service.
            IsEditChecked = false;
            SelectedDevice?.CoreDevice.ReleaseExclusiveAccess();
            UpdateOutputChannelMappings();
        }

        [RelayCommand]
        private void MatrixClicked(RoutingMatrixElementClickedCommandArgs args)
        {
            // A click toggles a mapping only when both its cluster group and its stream row are
            // expanded. Otherwise the click just expands both.
            if (args.ClickedGroup.IsExpanded && args.ClickedStream.IsExpanded)
            {
                // When no mapping can be derived from the click, nothing changes. Presence is
                // checked by stream index, stream channel and cluster index. An existing mapping
                // is removed and its mirror cleared; a missing one is added and mirrored.
                if (args.TryGetMapping(out ChannelMapping? mapping))
                {
                    if (OutputChannelMappings.HasMapping((int)mapping!.StreamIndex, (int)mapping.StreamChannel, (int)mapping.ClusterIndex, out _))
                    {
                        OutputChannelMappings.RemoveMapping(mapping);
                        ClearMirroring(mapping);
                    }
                    else
                    {
                        OutputChannelMappings.AddMapping(mapping);
                        AssignMirroring(mapping);
                    }
                }
            }
            else
            {
                args.ClickedGroup.IsExpanded = true;
                args.ClickedStream.IsExpanded = true;
            }
        }

        private void UpdateOutputChannelMappings()
        {
            if (SelectedDevice is not null)
            {
                // The set is built from new dictionaries and hash sets copied from the service's
                // mappings, so local edits do not alter the service's collections.
                OutputChannelMappings = new ChannelMappingMultiSet(_mappingsService.OutputMappings.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.ToHashSet()),
                    new List<ObservableDevice>() { SelectedDevice });

                // Every stream channel's mirrored cluster is cleared before reassigning, so
                // channels whose mapping disappeared end up showing none.
                foreach (var streamItem in StreamOutputs)
                    foreach (var streamChannel in streamItem.StreamChannels)
                        streamChannel.ChannelItem = null;

                // A device with no entry yields an empty set and leaves all channels cleared.
                foreach (var mapping in OutputChannelMappings.Mappings.GetValueOrDefault(SelectedDevice.CoreDevice.EntityId, new HashSet<ChannelMapping>()))
                    AssignMirroring(mapping);
            }
        }

        private void AssignMirroring(ChannelMapping mapping)
        {
            // Finds the group whose inclusive StartIndex..EndIndex range holds the cluster index,
            // then the cluster within it. With groups of eight, cluster 10 falls in the group
            // starting at 8.
            var group = ChannelGroups.FirstOrDefault(g => g.StartIndex <= mapping.ClusterIndex && g.EndIndex >= mapping.ClusterIndex);
            var channel = group?.ChannelItems.FirstOrDefault(c => c.Index == mapping.ClusterIndex);

            // Only RoutingOutputStream rows can match. The channel gets the cluster item only when
            // both the cluster and the stream channel are found; otherwise nothing changes.
            var stream = StreamOutputs.Select(s => s as RoutingOutputStream).FirstOrDefault(s => s?.Index == mapping.StreamIndex);
            var channelMirroring = stream?.StreamChannels.FirstOrDefault(s => s.Index == mapping.StreamChannel);

            if (channel is not null && channelMirroring is not null)
                channelMirroring.ChannelItem = channel;
        }

        private void ClearMirroring(ChannelMapping mapping)
        {
            var stream = StreamOutputs.Select(s => s as RoutingOutputStream).FirstOrDefault(s => s?.Index == mapping.StreamIndex);
            var channelMirroring = stream?.StreamChannels.FirstOrDefault(s => s.Index == mapping.StreamChannel);

            if (channelMirroring is not null)
                channelMirroring.ChannelItem = null;
        }

        private void UpdateChannelGroups()
        {
            if (SelectedDevice is not null)
            {
                uint channelCount = SelectedDevice.CoreDevice.OutputClusterCount;
                // Example: 20 clusters give 2 full groups starting at 0 and 8, and a remainder of
                // 4 makes a last group of four starting at 16. An exact multiple such as 16 adds
                // no remainder group.
                int fullGroups = (int)channelCount / SelectedChannelsGrouping;
                int remainder = (int)channelCount % SelectedChannelsGrouping;

                var newGroups = new List<LogicalChannelGroup>();

                for (int i = 0; i < fullGroups; i++)
                {
                    newGroups.Add(new LogicalChannelGroup(_audioClustersService, new List<ObservableDevice>() { SelectedDevice }, i * SelectedChannelsGrouping, SelectedChannelsGrouping, SelectedChannelsGrouping, true));
                }
                if (remainder > 0)
                {
                    newGroups.Add(new LogicalChannelGroup(_audioClustersService, new List<ObservableDevice>() { SelectedDevice }, fullGroups * SelectedChannelsGrouping, remainder, SelectedChannelsGrouping, true));
                }

                // Old groups are disposed only after the new list is built, then replaced in one
                // assignment.
                foreach (var group in ChannelGroups)
                    group.Dispose();
                ChannelGroups = newGroups;
            }
        }

        private void UpdateStreamOutputs()
        {
            if (SelectedDevice is not null)
            {
                var updatedList = new List<IStreamItem>();

                // Each bindable output stream gets a new row, and the collection is replaced whole
                // rather than updated in place.
                foreach (var stream in SelectedDevice.BindableOutputAudioStreams)
                    updatedList.Add(new RoutingOutputStream(stream, _dispatcherService, _streamInfoService, _redundantConnectionsService));


                StreamOutputs = new ObservableCollection<IStreamItem>(updatedList);
            }
        }

        /// <summary>
        /// Runs before the new value is stored, so SelectedDevice is still the old device. Leaving
        /// edit mode and releasing access therefore apply to the device being left.
        /// </summary>
        partial void OnSelectedDeviceChanging(ObservableDevice? value)
        {
            IsEditChecked = false;
            SelectedDevice?.CoreDevice.ReleaseExclusiveAccess();
        }

        /// <summary>
        /// Groups and streams are rebuilt first because UpdateOutputChannelMappings mirrors
        /// mappings onto them.
        /// </summary>
        partial void OnSelectedDeviceChanged(ObservableDevice? value)
        {
            UpdateChannelGroups();
            UpdateStreamOutputs();
            UpdateOutputChannelMappings();
        }

        /// <summary>
        /// Only the switch into edit mode takes exclusive access; leaving it is handled by apply,
        /// cancel or a device change.
        /// </summary>
        partial void OnIsEditCheckedChanged(bool value)
        {
            // With no selected device, switching into edit mode takes no access.
            if (SelectedDevice is not null && value)
                SelectedDevice.CoreDevice.RequestExclusiveAccess();
        }
    }
}
