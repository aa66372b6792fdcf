namespace ControllerServiceModel;

/// <summary>
/// Reads AAF (IEEE 1722 audio format) stream formats.
/// </summary>
public static class StreamFormatHelper
{
    private const byte _subtypeAaf = 0x02;

    /// <summary>
    /// Sampling rate (Hz) of each nominal sample rate code; unlisted codes have none.
    /// </summary>
    private static readonly Dictionary<uint, uint> _nominalSampleRates = new()
    {
        { 0x1, 8000 },
        { 0x2, 16000 },
        { 0x3, 32000 },
        { 0x4, 44100 },
        { 0x5, 48000 },
        { 0x6, 88200 },
        { 0x7, 96000 },
        { 0x8, 176400 },
        { 0x9, 192000 },
        { 0xA, 24000 },
    };

    /// <summary>
    /// True for an AAF format.
    /// </summary>
    public static bool IsAAF(ulong format)
    {
        return Utils.Subtype(format) == _subtypeAaf;
    }

    /// <summary>
    /// Sampling rate (Hz) of an AAF format, 0 when its rate code is not a nominal rate.
    /// </summary>
    public static uint GetAAFSamplingRate(ulong format)
    {
        return _nominalSampleRates.GetValueOrDefault((uint)((format >> 48) & 0xF));
    }

    /// <summary>
    /// Channels per frame of an AAF format.
    /// </summary>
    public static ushort GetAAFChannelNumber(ulong format)
    {
        return (ushort)((format >> 22) & 0x3FF);
    }
}
