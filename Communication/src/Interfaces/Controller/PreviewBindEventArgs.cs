namespace Communication.Interfaces.Controller;

/// <summary>
/// Raised before a bind request is sent.
/// </summary>
public class PreviewBindEventArgs(bool willResultInDifferentClockDomains) : EventArgs
{
    /// <summary>True when the devices involved span more than one clock domain.</summary>
    public bool WillResultInDifferentClockDomains { get; } = willResultInDifferentClockDomains;
}
