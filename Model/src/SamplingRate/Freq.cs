/*
 * Value type wrapping a sampling rate in hertz, compared and ordered by that number. A fixed set
 * of supported rates is cached as shared instances, and the 48, 96 and 192 kHz properties read
 * from that cache. AsKHz is excluded from JSON, so only Frequency is serialized.
 */
using System.Collections.Immutable;
using Newtonsoft.Json;

namespace Model.SamplingRate;

public readonly record struct Freq:IComparable, IComparable<Freq>
{
    private readonly uint _frequency;
    public Freq(uint Frequency)
    {
        _frequency = Frequency;
    }
    public uint Frequency { get =>_frequency; init => _frequency = value; }
    [JsonIgnore]
    public double AsKHz => Math.Round(Frequency / 1000.0, 1);

    /// <summary>
    /// The values come from a hash-based immutable dictionary, so their enumeration order is not
    /// guaranteed to be ascending.
    /// </summary>
    public static IEnumerable<Freq> SupportedFrequencies => _supportedFrequencies.Values;

    private static readonly ImmutableDictionary<uint, Freq> _supportedFrequencies = new uint[]
        { 8000, 16000, 32000, 44100, 48000, 88200, 96000, 176400, 192000 }.ToImmutableDictionary(
            f => f,
            f => new Freq(f)
        );

    public static Freq From48kHz => _supportedFrequencies[48000];
    public static Freq From96kHz => _supportedFrequencies[96000];
    public static Freq From192kHz => _supportedFrequencies[192000];
    public int CompareTo(object? obj)
    {
        if (obj is Freq other)
        {
            return CompareTo(other);
        }
        // Null or any non-Freq argument throws instead of returning a sign.
        throw new ArgumentException($"Freq cannot compare to {obj}");
    }

    public int CompareTo(Freq other)
    {
        return Frequency.CompareTo(other.Frequency);
    }

    public void Deconstruct(out uint Frequency)
    {
        Frequency = this.Frequency;
    }
    
    public static bool operator <(Freq x, Freq y) => x.CompareTo(y) < 0;
    public static bool operator >(Freq x, Freq y) => x.CompareTo(y) > 0;
    public static bool operator <=(Freq x, Freq y) => x.CompareTo(y) <= 0;
    public static bool operator >=(Freq x, Freq y) => x.CompareTo(y) >= 0;
}
