// Stands in for the native AVDECC controller library: how small values are written in network state files.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace la.native {

/// <summary>
/// Writes the small value types of the model as plain JSON values: identifiers as "0x" and 16 hex
/// digits, stream formats as "0x" and hex digits, MAC addresses as "00:1b:92:00:00:01", names as strings,
/// sampling rates, bitfields, localized string references, durations (nanoseconds) and ACMP statuses as
/// numbers.
/// </summary>
internal class NetworkStateJsonConverter : JsonConverter {
  public override bool CanConvert(Type objectType) {
    return objectType == typeof(UniqueIdentifier) || objectType == typeof(AvdeccFixedString) || objectType == typeof(SamplingRate)
           || objectType == typeof(StreamFormat) || objectType == typeof(Bitfield) || objectType == typeof(LocalizedStringReference)
           || objectType == typeof(Duration) || objectType == typeof(AcmpStatus) || objectType == typeof(byte[]);
  }

  public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer) {
    switch (value) {
      case UniqueIdentifier id:
        writer.WriteValue($"0x{id.Value:X16}");
        break;
      case AvdeccFixedString text:
        writer.WriteValue(text.Value);
        break;
      case SamplingRate rate:
        writer.WriteValue(rate.Value);
        break;
      case StreamFormat format:
        writer.WriteValue($"0x{format.Value:X16}");
        break;
      case Bitfield bits:
        writer.WriteValue(bits.Value);
        break;
      case LocalizedStringReference reference:
        writer.WriteValue(reference.Value);
        break;
      case Duration duration:
        writer.WriteValue(duration.Count);
        break;
      case AcmpStatus status:
        writer.WriteValue(status.Value);
        break;
      case byte[] mac:
        writer.WriteValue(string.Join(":", mac.Select(b => b.ToString("x2"))));
        break;
      default:
        writer.WriteNull();
        break;
    }
  }

  public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer) {
    if (reader.TokenType == JsonToken.Null) {
      return null;
    }
    var text = Convert.ToString(reader.Value, CultureInfo.InvariantCulture) ?? "";
    if (objectType == typeof(UniqueIdentifier)) {
      return new UniqueIdentifier(ParseNumber(text));
    }
    if (objectType == typeof(AvdeccFixedString)) {
      return new AvdeccFixedString { Value = text };
    }
    if (objectType == typeof(SamplingRate)) {
      return new SamplingRate { Value = (uint)ParseNumber(text) };
    }
    if (objectType == typeof(StreamFormat)) {
      return new StreamFormat { Value = ParseNumber(text) };
    }
    if (objectType == typeof(Bitfield)) {
      return new Bitfield { Value = (uint)ParseNumber(text) };
    }
    if (objectType == typeof(LocalizedStringReference)) {
      return new LocalizedStringReference { Value = (ushort)ParseNumber(text) };
    }
    if (objectType == typeof(Duration)) {
      return new Duration { Count = (long)ParseNumber(text) };
    }
    if (objectType == typeof(AcmpStatus)) {
      return new AcmpStatus { Value = (byte)ParseNumber(text) };
    }
    return text.Split(':', '-').Select(part => byte.Parse(part, NumberStyles.HexNumber)).ToArray();
  }

  /// <summary>
  /// A decimal number, or a hex one starting with "0x".
  /// </summary>
  private static ulong ParseNumber(string text) {
    return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
      ? ulong.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)
      : ulong.Parse(text, CultureInfo.InvariantCulture);
  }
}

}
