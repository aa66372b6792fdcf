/*
 * Carries a click on a cell of the routing matrix between a stream and a logical channel group. A
 * channel is resolved only on a side that is expanded: the vertical index picks the stream channel
 * and the horizontal index picks the group channel, and an unexpanded side leaves its channel
 * null.
 */
using Model.Controller;
using Model.DynamicMappings;
using ViewModels.Overview;
using ViewModels.Routing;
using ViewModels.Services;

namespace ViewModels.CommandArgs;

public class RoutingMatrixElementClickedCommandArgs
{
    public RoutingMatrixElementClickedCommandArgs(IStreamItem clickedStream, LogicalChannelGroup clickedGroup, int horizontalIndex, int verticalIndex)
    {
        ClickedStream = clickedStream;
        ClickedGroup = clickedGroup;

        if (ClickedStream.IsExpanded)
        {
            ClickedStreamChannel = ClickedStream.StreamChannels[verticalIndex];
        }

        if (ClickedGroup.IsExpanded)
        {
            ClickedGroupChannel = ClickedGroup.ChannelItems[horizontalIndex];
        }
    }

    public IStreamItem ClickedStream { get; }

    public StreamChannel ClickedStreamChannel { get; }

    public LogicalChannelGroup ClickedGroup { get; }

    public ChannelItem ClickedGroupChannel { get; }

    public bool TryGetMapping(out ChannelMapping mapping)
    {
        mapping = default;

        if (ClickedStream.IsExpanded && ClickedGroup.IsExpanded)
        {
            // Built from the stream index, the stream channel index and the group channel index,
            // each cast to uint; it succeeds only when both sides are expanded, since otherwise a
            // channel would be null.
            mapping = new ChannelMapping((uint)ClickedStream.Index, (uint)ClickedStreamChannel.Index, (uint)ClickedGroupChannel.Index);
            return true;
        }

        return false;
    }
}
