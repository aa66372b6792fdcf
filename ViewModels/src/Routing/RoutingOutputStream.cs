/*
 * Wraps an output stream for the routing view and adds display state: a combined device-and-stream
 * name, a format description, a per-channel list, highlight flags and the listener streams it is
 * connected to. The public constructor seeds the connected pairs from the connection service's
 * connections whose talker entity and stream index match this stream. Collection events, applied
 * on the UI thread, keep those pairs in step. Property change handlers on the stream and its
 * parent device rebuild the name, the format text and the channel list. GetOutputStreams wraps
 * each bindable output audio stream of a talker through the private constructor, which passes no
 * connection service, so those instances have no connection pairs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Model.StreamInfo;
using ViewModels.CommonObservables;
using ViewModels.Overview;
using ViewModels.Services.Interfaces;

namespace ViewModels.Routing;

public partial class RoutingOutputStream : ObservableOutputStream, IStreamItem
{
    private readonly IDispatcherService _dispatcherService;

    public ObservableCollection<ListenerStreamPair> ListenerStreamPairs { get; } = new();

    [ObservableProperty]
    private bool _isVirtualEntity;

    public ulong EntityId => ParentDevice.CoreDevice.EntityId;

    [ObservableProperty]
    private string _entityNameAndName = string.Empty;

    [ObservableProperty]
    private bool _isBound;

    [ObservableProperty]
    private bool _isExpanded;

    [ObservableProperty]
    private bool _isDistincted;

    [ObservableProperty]
    private IReadOnlyList<StreamChannel> _streamChannels = new List<StreamChannel>();

    [ObservableProperty]
    private string _streamFormatDescription = string.Empty;

    /// <summary>
    /// Passes null so the connection-tracking branch in the main constructor is skipped.
    /// </summary>
    private RoutingOutputStream(ObservableOutputStream observableOutputStream, IDispatcherService dispatcherService, IStreamInfoService streamInfoService)
        : this(observableOutputStream, dispatcherService, streamInfoService, null)
    { }

    public RoutingOutputStream(ObservableOutputStream observableOutputStream, IDispatcherService dispatcherService, IStreamInfoService streamInfoService, IRedundantConnectionsService connectionsService)
        : base(observableOutputStream)
    {
        _dispatcherService = dispatcherService;
        // Assigns the backing field directly, so no change notification is raised during
        // construction.
        _isVirtualEntity = observableOutputStream.ParentDevice.IsVirtual;
        if (connectionsService is not null)
        {
            // Replaces the initializer's empty collection. A connection counts only when its
            // talker EntityId equals this device's and its TalkerStream.Index equals this stream's
            // Index.
            ListenerStreamPairs = new ObservableCollection<ListenerStreamPair>(
                connectionsService.Connections
                    .Where(c => c.Talker.EntityId == EntityId)
                    .Where(c => c.TalkerStream.Index == Index)
                    .Select(c => new ListenerStreamPair(c.Listener, c.ListenerStream))
                );
            connectionsService.Connections.CollectionChanged += ConnectionsChanged;
        }
        PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(CurrentFormat))
            {
                StreamFormatDescription = ResolveFormatDescription(CurrentFormat);
                HandleChannels();
            }
            else if (e.PropertyName == nameof(Name))
            {
                UpdateEntityNameAndName();
            }
        };
        ParentDevice.PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(ObservableDevice.Name))
            {
                UpdateEntityNameAndName();
            }
        };
        // The handlers above fire only on later changes, so the initial text, channels and name
        // are computed here.
        StreamFormatDescription = ResolveFormatDescription(CurrentFormat);

        HandleChannels();
        UpdateEntityNameAndName();
    }

    public void SetDistinction()
    {
        SetDistinction(true, -1);
    }

    public void SetDistinction(int channelIndex)
    {
        SetDistinction(false, channelIndex);
    }

    public void ClearDistinction()
    {
        SetDistinction(false, -1);
    }

    /// <summary>
    /// The stream-level flag follows hoverHeader, while a channel is flagged only when its index
    /// equals hoverIndex. Channels are numbered from 0, so -1 flags none. For example,
    /// SetDistinction(2) clears the header flag and marks only channel 2.
    /// </summary>
    private void SetDistinction(bool hoverHeader, int hoverIndex)
    {
        IsDistincted = hoverHeader;
        foreach (var channel in StreamChannels)
        {
            channel.IsDistincted = channel.Index == hoverIndex;
        }
    }

    /// <summary>
    /// Builds a new list with one unnamed channel per format channel, so 8 channels give indices 0
    /// to 7. Because the list is new, any channel highlight flags set earlier are dropped.
    /// </summary>
    private void HandleChannels()
    {
        var channels = new List<StreamChannel>();
        var channelsCount = CurrentFormat.ChannelsCount;
        for (int i = 0; i < channelsCount; i++)
        {
            channels.Add(new StreamChannel(string.Empty, i));
        }
        StreamChannels = channels;
    }

    private void ConnectionsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // The update is queued through the dispatcher service so the bound ListenerStreamPairs
        // collection is changed on the UI thread.
        _dispatcherService.EnqueueOnUiThread(() => {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems is not null)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is ConnectionData connection && connection.Talker.EntityId == EntityId && connection.TalkerStream.Index == Index)
                    {
                        ListenerStreamPairs.Add(new ListenerStreamPair(connection.Listener, connection.ListenerStream));
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems is not null)
            {
                foreach (var item in e.OldItems)
                {
                    if (item is ConnectionData connection && connection.Talker.EntityId == EntityId && connection.TalkerStream.Index == Index)
                    {
                        // The freshly built pair is found through ListenerStreamPair.Equals, which
                        // matches by listener EntityId and stream index rather than by reference.
                        ListenerStreamPairs.Remove(new ListenerStreamPair(connection.Listener, connection.ListenerStream));
                    }
                }
            }
        });
    }

    private void UpdateEntityNameAndName()
    {
        // For example, a device named "Stage Box" with the common name "Out 1" gives "Stage Box -
        // Out 1".
        EntityNameAndName = ParentDevice.Name + " - " + this.GetCommonName();
    }

    public sealed partial class ListenerStreamPair : ObservableObject
    {
        [ObservableProperty]
        private string _name = string.Empty;

        public ListenerStreamPair(ViewListener listener, ViewStream stream)
        {
            Listener = listener;
            ListenerStream = stream;
            listener.PropertyChanged += (s, e) => { UpdateName(); };
            stream.PropertyChanged += (s, e) => { UpdateName(); };
            UpdateName();
        }

        public ViewListener Listener { get; }
        public ViewStream ListenerStream { get; }

        /// <summary>
        /// Two pairs are equal when they refer to the same listener entity and the same stream
        /// index, even if the instances differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is not ListenerStreamPair pair) return false;
            return Listener.EntityId == pair.Listener.EntityId && ListenerStream.Index == pair.ListenerStream.Index;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Listener, ListenerStream);
        }

        private void UpdateName()
        {
            Name = Listener.Name + " - " + ListenerStream.Name;
        }
    }

    private static string ResolveFormatDescription(StreamingFormat currentFormat)
    {
        // Formats that are not AAF get fixed text. An AAF format with 8 channels at 48 kHz gives
        // "8 Channels, 48 kHz".
        if (!currentFormat.IsAAF)
        {
            return "Unknown Format";
        }
        return $"{currentFormat.ChannelsCount} Channels, {currentFormat.Rate.Value.AsKHz} kHz";
    }

    /// <summary>
    /// Builds the list eagerly, so each stream is wrapped once rather than on every enumeration.
    /// </summary>
    public static IEnumerable<RoutingOutputStream> GetOutputStreams(ObservableDevice talker, IDispatcherService dispatcherService, IStreamInfoService streamInfoService)
    {
        var outputStreams = new List<RoutingOutputStream>();
        foreach (var outputStream in talker.BindableOutputAudioStreams)
        {
            outputStreams.Add(new RoutingOutputStream(outputStream, dispatcherService, streamInfoService));
        }
        return outputStreams;
    }
}
