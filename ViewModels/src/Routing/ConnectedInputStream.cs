/*
 * Builds the routing view's entry for one listener input stream from one or more connections that
 * share it, and keeps its text in step with the devices behind it. The first connection stands for
 * the group: it supplies the indexes, the interface states and the talker. The constructor first
 * fills the names and interface status, then stops early if the connections do not all come from
 * one talker stream. Otherwise it reads the format and then subscribes to the talker and the
 * mapping and cluster services, so that channel names and talker text follow later changes.
 * Dispose detaches those subscriptions when the item is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using Model.AudioClusters;
using Model.DynamicMappings;
using Model.StreamInfo;
using ViewModels.Overview;
using ViewModels.Services.Interfaces;

namespace ViewModels.Routing
{
  public partial class ConnectedInputStream : ObservableObject, IStreamItem, IDisposable
  {
    private readonly IDynamicMappingsService _mappingsService;
    private readonly IAudioClustersService _audioClustersService;
    /// <summary>
    /// The toolkit generates a public property that raises change notifications for each of these
    /// fields.
    /// </summary>
    [ObservableProperty] private bool _talkerIsIdentifying;
    [ObservableProperty] private bool _talkerIsOnline;
    [ObservableProperty] private bool _isDistincted;
    [ObservableProperty] private string _primaryInterfaceTextStatus;
    [ObservableProperty] private string _secondaryInterfaceTextStatus;

    public string StreamFormatDescription { get; } = string.Empty;

    /// <summary>
    /// Needs at least one connection, since every value is read from connections[0].
    /// </summary>
    public ConnectedInputStream(IDevice[] devices,
      ConnectionData[] connections,
      IStreamInfoService streamInfoService,
      IDynamicMappingsService mappingsService,
      IAudioClustersService audioClustersService,
      ILocalizationService localizationService)
    {
      _mappingsService = mappingsService;
      _audioClustersService = audioClustersService;
      ConnectionDatas = connections;
      Index = connections[0].ListenerStream.Index;
      RedundantIndex = connections[0].ListenerStream.RedundantIndex;
      OccuranceIndex = connections[0].Listener.Streams.IndexOf(connections[0].ListenerStream);
      IsPrimaryInterfaceConnected = connections[0].State.Primary == ConnectionState.Connected;
      IsSecondaryInterfaceConnected = connections[0].State.Secondary == ConnectionState.Connected;
      PrimaryInterfaceTextStatus = ResolvePrimaryStatusText(connections, localizationService);
      SecondaryInterfaceTextStatus = ResolveSecondaryStatusText(connections, localizationService);
      // The primary and secondary markers are shown only when the item stands for exactly one
      // connection.
      IsPrimaryVisible = connections.Length == 1;
      IsSecondaryVisible = connections.Length == 1 && connections[0].State.Secondary != ConnectionState.Unavailable;
      HandleInputStreamName(connections);

      //if then number the is not equals to number of devices we have differents stream format to show
      if (connections.Length != devices.Length ||
          connections.DistinctBy(c => $"{c.Talker.EntityId}_${c.TalkerStream.Index}").Count() != 1)
      {
        HasDifferentStreams = true;
        return;
      }

      StreamFormatDescription = ResolveFormatDescription(connections[0].ListenerStream.CurrentFormat);
      HandleTalkerState(connections);
      HandleChannels(connections);
    }

    /// <summary>
    /// Turns one interface state into hint text, using the interface label as a parameter. An Error
    /// with null details falls back to the localized unknown-error text. Unavailable and any
    /// unlisted state give an empty string.
    /// </summary>
    private static string ResolveStatusText(string ifceName, ConnectionState state, string errorDetails,
      ILocalizationService localizationService) => state switch
    {
      ConnectionState.Connected => localizationService.ResolveLocalization("Routing_Matrix_StreamConnected_Hint", ifceName),
      ConnectionState.Disconnected => localizationService.ResolveLocalization("Routing_Matrix_StreamDisconnected_Hint", ifceName),
      ConnectionState.Error => localizationService.ResolveLocalization("Routing_Matrix_ErrorHint", ifceName, errorDetails ?? localizationService.ResolveLocalization("Routing_Matrix_UnknownErrorHint")),
      ConnectionState.Unavailable => string.Empty,
      _ => string.Empty
    };

    private string ResolvePrimaryStatusText(ConnectionData[] connections, ILocalizationService localizationService) =>
      ResolveStatusText(localizationService.ResolveLocalization("Routing_Matrix_PrimaryHint"), connections[0].State.Primary, connections[0].State.PrimaryError, localizationService);

    private string ResolveSecondaryStatusText(ConnectionData[] connections, ILocalizationService localizationService) =>
      ResolveStatusText(localizationService.ResolveLocalization("Routing_Matrix_SecondaryHint"), connections[0].State.Secondary, connections[0].State.SecondaryError, localizationService);

    public int? RedundantIndex { get; }
    private bool _isExpanded;
    /// <summary>
    /// When true, the item refuses to expand, and StreamChannels stays empty.
    /// </summary>
    [ObservableProperty] private bool _hasDifferentStreams = false;

    public bool IsExpanded
    {
      get => _isExpanded;
      set
      {
        if (value != _isExpanded)
        {
          // Only a request to open is blocked, so an item can still be collapsed.
          if (HasDifferentStreams && value)
            return;
          _isExpanded = value;
          OnPropertyChanged();
        }
      }
    }
    
    public ConnectionData[] ConnectionDatas { get; }
    public bool IsPrimaryInterfaceConnected { get; }
    public bool IsSecondaryInterfaceConnected { get; }
    public bool IsPrimaryVisible { get; }
    public bool IsSecondaryVisible { get; }
    public int Index { get; }
    public int OccuranceIndex { get; }
    private IReadOnlyList<StreamChannel> _streamChannels = new List<StreamChannel>();
    public IReadOnlyList<StreamChannel> StreamChannels => _streamChannels;

    /// <summary>
    /// Highlights the header. Passing -1 clears every channel, because channel indexes start at 0.
    /// </summary>
    public void SetDistinction()
    {
      SetDistinction(true, -1);
    }

    /// <summary>
    /// Highlights only the channel with this index and clears the header.
    /// </summary>
    public void SetDistinction(int channelIndex)
    {
      SetDistinction(false, channelIndex);
    }

    public void ClearDistinction()
    {
      SetDistinction(false, -1);
    }

    private void SetDistinction(bool hoverHeader, int hoverIndex)
    {
      IsDistincted = hoverHeader;
      foreach (var channel in StreamChannels)
        channel.IsDistincted = channel.Index == hoverIndex;
    }
    
    /// <summary>
    /// Maps each talker output channel of the given stream to the name of the audio cluster mapped
    /// to it. A missing cluster name becomes an empty string. Duplicate channel numbers among the
    /// mappings make ToDictionary throw.
    /// </summary>
    private Dictionary<int, string> GetOutputChannelNames(UInt64 talkerEntityId, ushort talkerStreamIndex) =>
      _mappingsService.GetDynamicOutputMappings(talkerEntityId).Where(m => m.StreamIndex == talkerStreamIndex)
        .ToDictionary(m=> (int)m.StreamChannel, m=> _audioClustersService.GetOutputAudioClusterName(talkerEntityId, (ushort)m.ClusterIndex) ?? string.Empty);
    
    /// <summary>
    /// Makes one channel per channel in the listener's current format. Every channel gets the same
    /// type, taken from the talker's state at this moment, and that type is not updated later.
    /// </summary>
    private void HandleChannels(ConnectionData[] connections)
    {
      var talkerEntityId = connections[0].Talker.EntityId;
      var streamChannels = new List<StreamChannel>();
      // These handlers read StreamChannels, not the local list. If they fire before the assignment
      // below, they only touch the initial empty list.
      // Every handler is kept so that Dispose can remove it once the item has been replaced.
      _outputAudioClusterNameUpdated = (s, e) =>
      {
        if (e.EntityId == talkerEntityId)
          UpdateOutputChannelsNames(StreamChannels);
      };
      _audioClustersService.OutputAudioClusterNameUpdated += _outputAudioClusterNameUpdated;

      _outputMappingsUpdated = (s, e) =>
      {
        if (e.EntityId == talkerEntityId)
          UpdateOutputChannelsNames(StreamChannels);
      };
      _mappingsService.OutputMappingsUpdated += _outputMappingsUpdated;
      
      for (int i = 0; i < connections[0].ListenerStream.CurrentFormat.ChannelsCount; i++)
        streamChannels.Add(new StreamChannel(string.Empty, i, ResolveChannelTypeBasedOnTalker(connections[0].Talker)));

      UpdateOutputChannelsNames(streamChannels);
      _streamChannels = streamChannels;
    }

    /// <summary>
    /// Channels without a mapping get an empty name. For example, if only channels 0 and 2 are
    /// mapped, channel 1 is named "".
    /// </summary>
    private void UpdateOutputChannelsNames(IReadOnlyList<StreamChannel> streamChannels)
    {
      // Reads the talker through ConnectionDatas rather than a parameter, so it works the same
      // from the constructor and from the service handlers.
      var channelNames = GetOutputChannelNames(ConnectionDatas[0].Talker.EntityId, ConnectionDatas[0].TalkerStream.Index);
      foreach (var streamChannel in streamChannels)
        streamChannel.Name = channelNames.GetValueOrDefault(streamChannel.Index, string.Empty);
    }
    
    /// <summary>
    /// Subscribes before reading the initial values, so that a change between the two steps is not
    /// lost.
    /// </summary>
    private void HandleTalkerState(ConnectionData[] connections)
    {
      _talkerChanged = (s, e) =>
      {
        if (e.PropertyName == nameof(ViewTalker.Name))
          TalkerName = (s as ViewTalker)?.Name ?? string.Empty;
        else if (e.PropertyName == nameof(ViewTalker.IsIdentifying))
          TalkerIsIdentifying = (s as ViewTalker)?.IsIdentifying ?? false;
        else if (e.PropertyName == nameof(ViewTalker.IsOnline))
          TalkerIsOnline = (s as ViewTalker)?.IsOnline ?? false;
      };
      connections[0].Talker.PropertyChanged += _talkerChanged;
      _talkerStreamChanged = (s, e) =>
      {
        if (e.PropertyName == nameof(ViewStream.Name))
          TalkerStreamName = (s as ViewStream)?.Name ?? string.Empty;
      };
      connections[0].TalkerStream.PropertyChanged += _talkerStreamChanged;

      TalkerName = connections[0].Talker.Name ?? string.Empty;
      TalkerStreamName = connections[0].TalkerStream.Name ?? string.Empty;
      TalkerIsIdentifying = connections[0].Talker.IsIdentifying;
      TalkerIsOnline = connections[0].Talker.IsOnline;
    }

    
    /// <summary>
    /// Any property change on any of the listener streams recomputes the name from all of them.
    /// </summary>
    private void HandleInputStreamName(ConnectionData[] connections)
    {
      _listenerStreamChanged = (s, e) =>
      {
        ListenerStreamName = ResolveName(connections);
      };
      foreach (var listenerConnection in connections)
      {
        ListenerStreamName = ResolveName(connections);
        listenerConnection.ListenerStream.PropertyChanged += _listenerStreamChanged;
      }

    }

    private string ResolveName(ConnectionData[] connections)
    {
      // If all listener streams share one name, that name is used. Otherwise the position of the
      // stream in the listener is used, so an OccuranceIndex of 2 gives "Stream 3" and -1 gives
      // "Stream ?".
      if(connections.DistinctBy(c => c.ListenerStream.Name).Count() == 1) 
        return connections[0].ListenerStream.Name;

      return "Stream " + (OccuranceIndex >=0? (OccuranceIndex+1).ToString() : "?");
    }

    private static string ResolveFormatDescription(StreamingFormat currentFormat)
    {
      // Only AAF formats are described. For example, 8 channels gives "8 Channels, " followed by
      // the rate in kHz.
      if (!currentFormat.IsAAF)
        return "Unknown Format";

      return
        $"{currentFormat.ChannelsCount} Channels, {currentFormat.Rate.Value.AsKHz} kHz";
    }

    private static ChannelType ResolveChannelTypeBasedOnTalker(ViewTalker talker)
    {
      // Offline is checked first, so an offline Milan talker is reported as Offline.
      if(!talker.IsOnline)
        return ChannelType.Offline;
      if(!talker.IsMilan)
        return ChannelType.NonMilan;
      
      return ChannelType.OnlineMilan;
    }


    /// <summary>
    /// Stops following the services, the talker and the streams once the item has been replaced.
    /// </summary>
    public void Dispose()
    {
      _audioClustersService.OutputAudioClusterNameUpdated -= _outputAudioClusterNameUpdated;
      _mappingsService.OutputMappingsUpdated -= _outputMappingsUpdated;
      // Only the first connection's talker and talker stream were subscribed, so only those are
      // detached here.
      ConnectionDatas[0].Talker.PropertyChanged -= _talkerChanged;
      ConnectionDatas[0].TalkerStream.PropertyChanged -= _talkerStreamChanged;
      foreach (var connection in ConnectionDatas)
        connection.ListenerStream.PropertyChanged -= _listenerStreamChanged;
    }

    /// <summary>
    /// These stay null when HasDifferentStreams stopped the constructor before HandleTalkerState
    /// and HandleChannels ran.
    /// </summary>
    private EventHandler<AudioClusterNameUpdatedEventArgs>? _outputAudioClusterNameUpdated;
    private EventHandler<DynamicMappingsUpdatedEventArgs>? _outputMappingsUpdated;
    private PropertyChangedEventHandler? _talkerChanged;
    private PropertyChangedEventHandler? _talkerStreamChanged;
    private PropertyChangedEventHandler? _listenerStreamChanged;

    [ObservableProperty] private string _talkerName = string.Empty;
    [ObservableProperty] private string _talkerStreamName = string.Empty;
    [ObservableProperty] private string _listenerStreamName = string.Empty;
  }
}
