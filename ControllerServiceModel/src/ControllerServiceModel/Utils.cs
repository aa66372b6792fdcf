using ControllerServiceModel.Datastore.Model;

namespace ControllerServiceModel;

/// <summary>
/// Entity id text, IEEE 1722 stream format kinds and a polling helper.
/// </summary>
public static class Utils
{
    private const byte _subtypeIec61883 = 0x00;
    private const byte _subtypeAaf = 0x02;
    private const byte _subtypeCrf = 0x04;
    private const byte _iec61883FormatAm824 = 0x10;

    /// <summary>
    /// The id as 16 upper-case hex digits, without "0x".
    /// </summary>
    public static string EntityIdToHex(ulong id)
    {
        return id.ToString("X16");
    }

    /// <summary>
    /// True for a clock reference (CRF) stream format.
    /// </summary>
    public static bool IsCRFFormat(ulong format)
    {
        return Subtype(format) == _subtypeCrf;
    }

    /// <summary>
    /// True for an audio stream format: AAF, or IEC 61883-6 AM824.
    /// </summary>
    public static bool IsAudioFormat(ulong format)
    {
        return Subtype(format) switch
        {
            _subtypeAaf => true,
            // sf bit set and fmt 0x10 (61883-6 audio and music)
            _subtypeIec61883 => ((format >> 55) & 0x1) == 1 && ((format >> 49) & 0x3F) == _iec61883FormatAm824,
            _ => false
        };
    }

    /// <summary>
    /// True when the stream supports a CRF format.
    /// </summary>
    public static bool IsCRFStream(this IAvdeccStream stream)
    {
        return stream.Formats.Any(IsCRFFormat);
    }

    /// <summary>
    /// True when the stream supports an audio format.
    /// </summary>
    public static bool IsAudioStream(this IAvdeccStream stream)
    {
        return stream.Formats.Any(IsAudioFormat);
    }

    /// <summary>
    /// Calls <paramref name="condition"/> with the try number until it returns true, at most
    /// <paramref name="maxTries"/> times, sleeping <paramref name="delayMs"/> between tries.
    /// Returns false when it never did.
    /// </summary>
    public static bool WaitUntil(int maxTries, int delayMs, Func<int, bool> condition)
    {
        for (var tryNo = 0; tryNo < maxTries; tryNo++)
        {
            if (condition(tryNo))
                return true;

            Thread.Sleep(delayMs);
        }

        return false;
    }

    /// <summary>
    /// AVTP subtype: the 7 bits after the leading bit of the format.
    /// </summary>
    internal static byte Subtype(ulong format)
    {
        return (byte)((format >> 56) & 0x7F);
    }
}
