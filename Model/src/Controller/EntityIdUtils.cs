/*
 * Formats an entity id as 0x plus sixteen zero-padded uppercase hex digits, so 255 becomes
 * 0x00000000000000FF.
 */
namespace Model.Controller;

public static class EntityIdUtils
{
    /// <summary>
    /// see https://standards.ieee.org/wp-content/uploads/import/documents/tutorials/oui.pdf
    /// </summary>
    private const string _format = "0x{0:X16}";

    public static string Format(ulong entityId) => string.Format(_format, entityId);
}
