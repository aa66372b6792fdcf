/*
 * Carries an output stream together with the presentation time to set on it, as a command
 * argument.
 */
using Model.StreamInfo;
using ViewModels.Routing;

namespace ViewModels.CommandArgs;

public class SetPresentationTimeCommandArgs
{
    public SetPresentationTimeCommandArgs(RoutingOutputStream outputStream, PresentationTime presentationTime)
    {
        OutputStream = outputStream;
        PresentationTime = presentationTime;
    }

    public RoutingOutputStream OutputStream { get; }

    public PresentationTime PresentationTime { get; }
}
