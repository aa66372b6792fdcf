/*
 * Carries a click on a cell of the overview matrix. The constructor resolves the listener stream
 * from the horizontal index in Listener.Streams and the talker stream from the vertical index in
 * Talker.Streams, so each index must be in range for its list. Connection may be null.
 */
using Model.Controller;
using ViewModels.Overview;
using ViewModels.Services;

namespace ViewModels.CommandArgs;

public class OverviewMatrixElementClickedCommandArgs
{
    public OverviewMatrixElementClickedCommandArgs(ViewListener listener, ViewTalker talker, int localHorizontalIndex, int localVerticalIndex, RedundantConnectionState? connection)
    {
        Listener = listener;
        Talker = talker;
        ListenerStream = Listener.Streams[localHorizontalIndex];
        TalkerStream = Talker.Streams[localVerticalIndex];
        LocalHorizontalIndex = localHorizontalIndex;
        LocalVerticalIndex = localVerticalIndex;
        Connection = connection;
    }

    public ViewListener Listener { get; }

    public ViewTalker Talker { get; }

    public ViewStream ListenerStream { get; }

    public ViewStream TalkerStream { get; }

    public int LocalHorizontalIndex { get; }

    public int LocalVerticalIndex { get; }

    public RedundantConnectionState? Connection { get; }
}
