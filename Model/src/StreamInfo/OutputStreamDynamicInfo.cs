namespace Model.StreamInfo
{
    /// <summary>
    /// State of an output stream that changes while it runs: its presentation time and whether a
    /// listener reports the MSRP latency exceeded.
    /// </summary>
    public record OutputStreamDynamicInfo(PresentationTime PresentationTime, bool IsMsrpLatencyErrorSet);
}
