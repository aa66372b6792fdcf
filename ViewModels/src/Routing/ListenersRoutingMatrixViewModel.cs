/*
 * Drives a routing matrix for one or more selected listener devices. It shows which talker output
 * streams feed their input streams, lets the user bind and unbind streams, and toggles dynamic
 * channel mappings between stream channels and input clusters. Setting SelectedDevices is the main
 * entry point: its change hook rebuilds the channel groups, the connected input streams, the
 * bindable outputs and the mapping set. The constructor subscribes to connection, mapping and
 * device-collection events so these views follow later changes in the services. Locked-entity and
 * communication errors from the commands are shown as dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Communication.Exceptions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Model;
using Model.DynamicMappings;
using Model.AudioClusters;
using Model.Controller;
using Model.StreamInfo;
using ViewModels.CommandArgs;
using ViewModels.CommonObservables;
using ViewModels.DialogsAndWindows;
using ViewModels.Navigation;
using ViewModels.Overview;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;
using Model.Analytics;

namespace ViewModels.Routing;

public partial class ListenersRoutingMatrixViewModel : ObservableObject, INavigationAware , IListenersRoutingMatrixViewModel
{
    private readonly IRedundantConnectionsService _redundantConnectionsService;
    private readonly IStreamInfoService _streamInfoService;
    private readonly IAudioClustersService _audioClustersService;
    private readonly IDynamicMappingsService _mappingsService;
    private readonly IControllerService _controllerService;
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly ILocalizationService _localizationService;
    private readonly INavigationService _navigationService;

    public event EventHandler<IStreamItem>? ScrollToStreamRequested;

    /// <summary>
    /// Number of channels per LogicalChannelGroup; UpdateChannelGroups cuts the first device's
    /// input clusters into blocks of this size.
    /// </summary>
    public int SelectedChannelsGrouping { get; } = 8;

    /// <summary>
    /// Besides raising notifications for the three derived properties, a new value runs
    /// OnSelectedDevicesChanged, which rebuilds every dependent view.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyDeviceSelected))]
    [NotifyPropertyChangedFor(nameof(IsMultipleDevicesSelected))]
    [NotifyPropertyChangedFor(nameof(HasDifferentCapabilities))]
    private IList<ObservableDevice> _selectedDevices = [];

    /// <summary>
    /// Count of bindable input streams on the first selected device, or 0 when nothing is selected.
    /// </summary>
    [ObservableProperty]
    private int _selectedDeviceMaxStreams;

    /// <summary>
    /// True only while the first selected device has more bindable input streams than there are
    /// connected input stream items.
    /// </summary>
    [ObservableProperty] private bool _connectStreamIsEnabled;
    
    /// <summary>
    /// StreamOutputs minus the outputs of the selected devices themselves, each with IsBound
    /// refreshed when the list is built.
    /// </summary>
    [ObservableProperty] private ICollection<RoutingOutputStream> _bindableStreamOutputs = [];

    /// <summary>
    /// Every known output stream; the device-collection handler adds and removes entries as devices
    /// appear and disappear.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<RoutingOutputStream> _streamOutputs = [];

    /// <summary>
    /// One item per listener stream index that has connections on any selected device.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<IStreamItem> _connectedStreamInputs = [];

    [ObservableProperty] private IReadOnlyList<LogicalChannelGroup> _channelGroups = [];
    /// <summary>
    /// Built from all input mappings for the selected devices, and replaced as a whole rather than
    /// edited.
    /// </summary>
    [ObservableProperty] private ChannelMappingMultiSet _inputChannelMappings = new();


    public ListenersRoutingMatrixViewModel(IRedundantConnectionsService redundantConnectionsService,
        IStreamInfoService streamInfoService,
        IAudioClustersService audioClustersService,
        IControllerService controllerService,
        IDynamicMappingsService mappingsService,
        ITorvimexDialogService dialogService,
        INavigationService navigationService,
        ILocalizationService localizationService,
        IDispatcherService dispatcherService)
    {
        _redundantConnectionsService = redundantConnectionsService;
        _streamInfoService = streamInfoService;
        _audioClustersService = audioClustersService;
        _mappingsService = mappingsService;
        _controllerService = controllerService;
        _torvimexDialogService = dialogService;
        _navigationService = navigationService;
        _localizationService = localizationService;
        // Only the first item of NewItems and of OldItems is inspected. The stream list is rebuilt
        // when that connection's listener is a selected device, so a replace that carries both may
        // rebuild twice.
        redundantConnectionsService.Connections.CollectionChanged += (_, args) =>
        {
            // Update stream list if a connection with a device of SelectedDevices as listener changes
            if (args.NewItems?.Count > 0 && args.NewItems[0] is ConnectionData newConnection)
            {
                if (SelectedDevices.Any(d => d.CoreDevice.EntityId == newConnection.Listener.EntityId))
                {
                    UpdateStreamInputs();
                }
            }

            if (args.OldItems?.Count > 0 && args.OldItems[0] is ConnectionData removedConnection)
            {
                if (SelectedDevices.Any(d => d.CoreDevice.EntityId == removedConnection.Listener.EntityId))
                {
                    UpdateStreamInputs();
                }
            }
        };

        mappingsService.InputMappingsUpdated += (_, e) =>
        {
            if (SelectedDevices.Any(d => d.CoreDevice.EntityId == e.EntityId))
            {
                // The whole set is rebuilt from every input mapping for all selected devices, not
                // only for the entity that changed.
                InputChannelMappings = new ChannelMappingMultiSet(mappingsService.InputMappings, SelectedDevices);
            }
        };

        controllerService.DeviceCollectionChanged += (_, e) =>
        {
            foreach (var removed in e.RemovedDevices)
            {
                // Removal runs on the UI thread because the collection is bound. Matches are first
                // copied into a new list, so removing does not alter the sequence being
                // enumerated.
                dispatcherService.RunOnUiThreadAsync(() =>
                {
                    foreach (var existing in new List<RoutingOutputStream>(_streamOutputs.Where(so => so.EntityId == removed.EntityId)))
                    {
                        _streamOutputs.Remove(existing);
                    }
                });
            }

            // Only devices that have at least one output audio stream and a compliance other than
            // None contribute output streams.
            foreach (var added in e.AddedDevices.Where(d => d.OutputAudioStreams.Count > 0 && d.MilanCompliance != MilanCompliance.None))
            {
                dispatcherService.RunOnUiThreadAsync(() =>
                {
                    var outputStreams = RoutingOutputStream.GetOutputStreams(new ObservableDevice(added), dispatcherService, streamInfoService);
                    foreach (var outputStream in outputStreams)
                    {
                        _streamOutputs.Add(outputStream);
                    }
                });
            }
        };
    }

    public bool IsAnyDeviceSelected => SelectedDevices.Any();

    public bool IsMultipleDevicesSelected => SelectedDevices.Count > 1;

    /// <summary>
    /// Computed on each read by ResolveCapabilities.
    /// </summary>
    public bool HasDifferentCapabilities => ResolveCapabilities();


    public void ProcessNavigation(NavigationRequest request)
    {
        if (request.TargetPlace == ApplicationPlace.RoutingTab)
        {
            // Matching either the primary or the redundant index lets a request for either stream
            // of a redundant pair find the same item. Nothing happens when no item matches or the
            // target place is another tab.
            var searchedIndex = request.TargetListenerStream.StreamIndex;
            var target = ConnectedStreamInputs.FirstOrDefault(s => s.Index == searchedIndex || s.RedundantIndex == searchedIndex);

            if (target != null)
            {
                target.IsExpanded = true;
                ScrollToStreamRequested?.Invoke(this, target);
            }
        }
    }

    [RelayCommand]
    private async Task ChangeClusterName(object? args)
    {
        // Only name-change args whose data context is a ChannelItem are handled; a null name is
        // sent as an empty string.
        if (args is NameChangedCommandArgs cmdArgs
            && cmdArgs.DataContext is ChannelItem channelItem)
        {
            try
            {
                await channelItem.ChangeName(cmdArgs.NewName ?? string.Empty);
            }
            catch (EntityLockedException)
            {
                await _torvimexDialogService.ShowDialog<IEntityLockedDialogViewModel>();
            }
        }
    }

    [RelayCommand]
    private async Task MatrixClicked(RoutingMatrixElementClickedCommandArgs args)
    {
        // A click on a collapsed group or stream only expands both. Mappings are toggled only when
        // both are already expanded and the args yield a mapping.
        if (args.ClickedGroup.IsExpanded && args.ClickedStream.IsExpanded)
        {
            if (args.TryGetMapping(out var mapping))
            {
                Exception? error = null;
                // error_case records which exception was caught: 0 for none, 1 for a locked
                // entity, 2 for a communication error. The dialog is shown after the try block,
                // and any other exception type propagates.
                int error_case = 0;
                try
                {
                    if (InputChannelMappings.HasMapping(args.ClickedStream.Index,
                            args.ClickedStreamChannel.Index,
                            args.ClickedGroupChannel.Index,
                            out var isShared))
                    {
                        // The mapping already exists. If every selected device holds it, it is
                        // removed; if only some do, it is added to all of them.
                        if (isShared)
                        {
                            await _mappingsService.RemoveDynamicInputMapping(
                                SelectedDevices.Select(d => d.CoreDevice.EntityId), mapping);
                        }
                        else
                        {
                            await _mappingsService.AddDynamicInputMapping(
                                SelectedDevices.Select(d => d.CoreDevice.EntityId),
                                mapping);
                        }
                    }
                    else
                    {
                        // No selected device holds this mapping yet, so it is added to all of
                        // them.
                        await _mappingsService.AddDynamicInputMapping(SelectedDevices.Select(d => d.CoreDevice.EntityId), mapping);
                    }
                }
                catch (EntityLockedException ex)
                {
                    error = ex;
                    error_case = 1;
                }
                catch (CommunicationException ex)
                {
                    error = ex;
                    error_case = 2;
                }
                switch (error_case)
                {
                    case 1:
                        await _torvimexDialogService.ShowDialog<IEntityLockedDialogViewModel>();
                        break;
                    case 2:
                        // error always holds the CommunicationException when error_case is 2,
                        // because both are set together.
                        var commEx = (CommunicationException)error!;
                        await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(commEx, _torvimexDialogService, false));
                        break;
                    
                }
            }
        }
        else
        {
            args.ClickedGroup.IsExpanded = true;
            args.ClickedStream.IsExpanded = true;
        }
    }

    [RelayCommand]
    private async Task Unbind(ConnectedInputStream inputStream)
    {
        // Each connection of the grouped stream is unbound in turn. A failure shows a dialog and
        // the loop moves on to the next connection, so some connections may end up unbound while
        // others remain.
        foreach (var connectionData in inputStream.ConnectionDatas)
        {
            var listenerId = connectionData.Listener.EntityId;
            var listenerStreamIndex = connectionData.ListenerStream.Index;

            try
            {
                await _controllerService.UnbindStream(listenerId, listenerStreamIndex);
            }
            catch (CommunicationException ex)
            {
                await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(ex, _torvimexDialogService, false));
            }
        }
    }

    [RelayCommand]
    private async Task Bind(RoutingOutputStream outputStream)
    {
        if (SelectedDevices != null)
        {
            // All selected listeners go to the service in one call, with the talker's entity and
            // stream index narrowed to ushort; which listener stream gets bound is left to the
            // service.
            var listenerIds = SelectedDevices.Select(d => d.CoreDevice.EntityId).ToList();
            try
            {
                await _controllerService.BindFirstCommonStreamOfListeners(listenerIds, outputStream.EntityId, (ushort)outputStream.Index);
            }
            catch (CommunicationException ex)
            {
                await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(ex, _torvimexDialogService, false));
            }
        }
    }

    [RelayCommand]
    private void ShowTalker(object arg)
    {
        // Navigates only for items that are not distincted, using the talker of the first
        // connection.
        if (arg is ConnectedInputStream cis && cis.IsDistincted == false)
        {
            var cd = cis.ConnectionDatas[0];
            var request = NavigationRequest.RoutingTabShowTalkerStream(ApplicationPlace.RoutingTab, cd.Talker.EntityId, cd.TalkerStream.Index);
            _navigationService.Navigate(request);
        }
    }

    private void UpdateStreamInputs()
    {
        // Old items are disposed before they are replaced. With an empty selection the collection
        // is cleared in place, which does not run OnConnectedStreamInputsChanged; otherwise a new
        // collection is assigned, which does.
        foreach (var streamInput in ConnectedStreamInputs.OfType<ConnectedInputStream>())
        {
            streamInput.Dispose();
        }

        if (!SelectedDevices.Any())
        {
            ConnectedStreamInputs.Clear();
            return;
        }

        // Connections whose listener is selected are grouped by listener stream index, in
        // ascending order. Example: two selected devices, each with a connection on stream 0, give
        // one item holding both connections.
        ConnectedStreamInputs = new ObservableCollection<IStreamItem>(
            (from connection in _redundantConnectionsService.Connections
            where (SelectedDevices.Any(d => d.CoreDevice.EntityId == connection.Listener.EntityId))
            group connection by connection.ListenerStream.Index into cg
            orderby cg.Key
            select new ConnectedInputStream(SelectedDevices.Select(d => d.CoreDevice).ToArray(), cg.ToArray(), _streamInfoService, _mappingsService, _audioClustersService, _localizationService))
            .ToList());
    }

    private void UpdateChannelGroups()
    {
        if (SelectedDevices.FirstOrDefault() is not null)
        {
            // Only the first selected device's cluster count is used. Example: 20 clusters with
            // grouping 8 give two full groups starting at 0 and 8, then a remnant group of 4
            // starting at 16.
            var inputChannelCount = SelectedDevices.FirstOrDefault()!.CoreDevice.InputClusterCount;
            var completeGroupsCount = (int)inputChannelCount / SelectedChannelsGrouping;
            var singleRemnant = (int)inputChannelCount % SelectedChannelsGrouping;

            var channelGroups = new List<LogicalChannelGroup>();
            for (var i = 0; i < completeGroupsCount; i++)
            {
                channelGroups.Add(new LogicalChannelGroup(_audioClustersService, SelectedDevices, i * SelectedChannelsGrouping, SelectedChannelsGrouping, SelectedChannelsGrouping, false));
            }

            if (singleRemnant > 0)
            {
                channelGroups.Add(new LogicalChannelGroup(_audioClustersService, SelectedDevices, completeGroupsCount * SelectedChannelsGrouping, singleRemnant, SelectedChannelsGrouping, false));
            }

            // The old groups are disposed only after the new list is built, then replaced. With no
            // device selected, the existing groups are left untouched.
            foreach (var group in ChannelGroups)
            {
                group.Dispose();
            }

            ChannelGroups = channelGroups;
        }
    }

    private void UpdateBindableStreamOutputs()
    {
        var numberOfBindableStreamInputs = SelectedDevices.FirstOrDefault()?.BindableInputAudioStreams.Count;
        var numberOfConnectedStreamInputs = ConnectedStreamInputs.Count;
        // The bindable count is nullable, and comparing null with a number is false, so nothing
        // selected disables the command. Example: 4 bindable and 3 connected gives true; 4 and 4
        // gives false.
        ConnectStreamIsEnabled = numberOfBindableStreamInputs > numberOfConnectedStreamInputs;
        BindableStreamOutputs = StreamOutputs.Where(so => !SelectedDevices.Any(d => d.CoreDevice.EntityId == so.EntityId))
            .Select(so =>
            {
                // IsBound is set on the shared RoutingOutputStream objects themselves. It is true
                // when any connected input has a connection from this talker entity and stream
                // index.
                so.IsBound = ConnectedStreamInputs.Any(si =>
                    si is ConnectedInputStream cis && cis.ConnectionDatas.Any(cd => cd.Talker.EntityId == so.EntityId && cd.TalkerStream.Index == so.Index));
                return so;
            }).ToList();
    }

    /// <summary>
    /// True only when two or more devices are selected and any of them differs from the first in
    /// input cluster count or in its sorted bindable input stream indexes. Example: the first has
    /// [0,1] and another has [0,1,2], which gives true.
    /// </summary>
    private bool ResolveCapabilities()
    {
        if (SelectedDevices.Count <= 1)
        {
            return false;
        }

        int GetClusterCount(ObservableDevice m)
            => (int)m.CoreDevice.InputClusterCount;
        int[] GetStreamIndexes(ObservableDevice o)
            => o.BindableInputAudioStreams.Select(s => s.Index).OrderBy(t => t).ToArray();

        var firstClusterCount = GetClusterCount(SelectedDevices[0]);
        var firstStreamIndexes = GetStreamIndexes(SelectedDevices[0]);
        
        foreach (var d in SelectedDevices)
        {
            var sameChannelCount = GetClusterCount(d) == firstClusterCount;
            var sameStreamIndices = GetStreamIndexes(d).SequenceEqual(firstStreamIndexes);
            
            if (!sameChannelCount || !sameStreamIndices)
            {
                return true;
            }
        }

        return false;
    }

    partial void OnSelectedDevicesChanged(IList<ObservableDevice> value)
    {
        SelectedDeviceMaxStreams = value.FirstOrDefault()?.BindableInputAudioStreams.Count ?? 0;

        UpdateChannelGroups();
        // UpdateStreamInputs must run before UpdateBindableStreamOutputs, which reads
        // ConnectedStreamInputs. The explicit call also covers an empty selection, where the
        // collection is cleared in place and no change hook fires.
        UpdateStreamInputs();
        UpdateBindableStreamOutputs();

        // With an empty selection the previous mapping set is kept.
        if (value.Any())
        {
            InputChannelMappings = new ChannelMappingMultiSet(_mappingsService.InputMappings, value);
        }
    }

    partial void OnStreamOutputsChanged(ObservableCollection<RoutingOutputStream> value)
    {
        // A new output collection can change which outputs are bindable.
        UpdateBindableStreamOutputs();
    }

    partial void OnConnectedStreamInputsChanged(ObservableCollection<IStreamItem> value)
    {
        // A new input collection changes IsBound flags and whether connecting is enabled.
        UpdateBindableStreamOutputs();
    }
}
