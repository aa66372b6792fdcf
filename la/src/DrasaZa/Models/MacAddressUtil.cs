using System.Collections.Generic;

namespace DrasaZa.Models
{
    /// <summary>
    /// MAC address conversions.
    /// </summary>
    public static class MacAddressUtil
    {
        /// <summary>
        /// The address bytes as a big-endian number (48 bits for a MAC address).
        /// </summary>
        public static ulong ToULong(IEnumerable<byte> macAddress)
        {
            ulong value = 0;
            foreach (var b in macAddress)
            {
                value = (value << 8) | b;
            }

            return value;
        }
    }
}
