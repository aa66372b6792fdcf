/*
 * Represents one channel of a connected stream in the routing view. Its index and type are fixed,
 * while its name, highlight flag and channel item raise change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace ViewModels.Routing
{
  public partial class StreamChannel : ObservableObject
  {
    [ObservableProperty] private bool _isDistincted;
    [ObservableProperty] private string _name = string.Empty;
    [ObservableProperty] ChannelItem _channelItem;
    
    /// <summary>
    /// Channels created without a type are treated as OnlineMilan.
    /// </summary>
    public StreamChannel(string name, int index)
      : this(name, index, ChannelType.OnlineMilan) { }

    public StreamChannel(string name, int index, ChannelType type)
    {
      Name = name;
      Index = index;
      ChannelType = type;
    }

    public ChannelType ChannelType { get; }
    public int Index { get; }
  }
}
