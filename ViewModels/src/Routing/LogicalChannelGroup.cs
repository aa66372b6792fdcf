/*
 * Groups a consecutive run of channel indexes in one direction for the same set of devices, and
 * owns one ChannelItem per index. The distinction methods mark either the group header or a single
 * item as highlighted. Dispose passes on to every item so their rename handlers are released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Model.AudioClusters;
using ViewModels.CommonObservables;

namespace ViewModels.Routing
{
   public partial class LogicalChannelGroup : ObservableObject, IDisposable
   {
      private readonly List<ChannelItem> _channelItems = new();

      public LogicalChannelGroup(
         IAudioClustersService audioClustersService,
         IList<ObservableDevice> sharedDevices,
         int startIndex,
         int itemsNumber,
         int groupingValue,
         bool isOutput = false)
      {
         IsOutput = isOutput;
         StartIndex = startIndex;
         // EndIndex is inclusive: a start of 4 with 3 items covers 4, 5 and 6. Zero items gives an
         // EndIndex one below StartIndex and no items.
         EndIndex = startIndex + itemsNumber - 1;
         GruppingValue = groupingValue;
         HasSingleItem = itemsNumber == 1;

         for (int i = 0; i < itemsNumber; ++i)
         {
            _channelItems.Add(
               new ChannelItem(
                  audioClustersService,
                  sharedDevices.Select(d => d.CoreDevice).ToList(),
                  StartIndex + i,
                  isOutput));
         }
      }

      public bool IsOutput { get; }
      public int StartIndex { get; }
      public int EndIndex { get; }
      public int GruppingValue { get; }
      public bool HasSingleItem { get; }

      public IReadOnlyList<ChannelItem> ChannelItems => _channelItems;

      /// <summary>
      /// Releases the items once the group has been replaced.
      /// </summary>
      public void Dispose()
      {
         _channelItems.ForEach(item => item.Dispose());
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
      /// Header hover flags only the group and passes -1, so no item with a non-negative Index
      /// matches. A channel hover flags just the item with that Index, and clearing resets both.
      /// </summary>
      private void SetDistinction(bool hoverHeader, int hoverIndex)
      {
         IsDistincted = hoverHeader;

         foreach (var item in ChannelItems)
         {
            item.IsDistincted = item.Index == hoverIndex;
         }
      }

      [ObservableProperty]
      private bool _isExpanded;

      [ObservableProperty]
      private bool _isDistincted;
   }
}
