using System;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;

namespace Model.Controller;

public readonly record struct EntityId(ulong Id) : IComparable
{
    /// <summary>
    /// Another EntityId compares by Id. Any other object goes to ulong.CompareTo, which returns 1
    /// for null and throws ArgumentException for non-ulong types.
    /// </summary>
    public int CompareTo(object? obj) => obj is EntityId other ? Id.CompareTo(other.Id) : Id.CompareTo(obj);

    public override string ToString() => EntityIdUtils.Format(Id);

    /// <summary>
    ///     Defines conversion to string from ulong or <see cref="EntityId" /> - ie when writing to CSV
    ///     Will render the 0-value ID as an empty string
    /// </summary>
    internal class Converter : DefaultTypeConverter
    {
        /// <summary>
        /// A raw ulong is formatted the same way as an EntityId. Any other type falls back to its
        /// own ToString, and null gives an empty string.
        /// </summary>
        public override string ConvertToString(object? value, CsvHelper.IWriterRow row, MemberMapData memberMapData)
        {
            EntityId? entityId = null;
            if (value is ulong ul)
                entityId = new EntityId(ul);
            if (value is EntityId asEntityId)
                entityId = asEntityId;
            if (entityId.HasValue && entityId.Value.Id == 0)
                return string.Empty;
            return entityId?.ToString() ?? value?.ToString() ?? "";
        }
    }
}
