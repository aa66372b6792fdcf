/*
 * Wraps a MAC address as a raw integer. It renders the address as colon-separated hex pairs and
 * parses three text forms back into it.
 */
using System;
using System.Text;

namespace Model.Controller;

public readonly record struct MacAddress(ulong RawAddress)
{
    public override string ToString()
    {
        // X12 pads to twelve uppercase hex digits, so 0x1B2C3D4E5F gives 001B2C3D4E5F, then
        // 00:1B:2C:3D:4E:5F.
        var str = $"{RawAddress:X12}";
        var strb = new StringBuilder(18);
        for (var i = 0; i < str.Length; i += 2)
        {
            strb.Append(str.AsSpan(i, 2)).Append(':');
        }

        // remove trailing ':'
        strb.Remove(strb.Length - 1, 1);
        return strb.ToString();
    }

    public static MacAddress FromString(string s)
    {
        string strUlong;
        if (s.Length == 12)
        {
            strUlong = s;
        }
        else if (s.Length == 14 && s.StartsWith("0x"))
        {
            strUlong = s[2..];
        }
        else if (s.Length == 17)
        {
            // The separator comes from the third character, and every later separator must match
            // it. 00-1B:2C:3D:4E:5F throws, while 00-1B-2C-3D-4E-5F yields 001B2C3D4E5F.
            var separator = s[2];
            if (separator != ':' && separator != '-')
            {
                throw new FormatException("Invalid MacAddress separator: " + s);
            }

            var sb = new StringBuilder(12);
            for (var i = 0; i < 17; i += 3)
            {
                sb.Append(s.AsSpan(i, 2));
                if (i < 15 && s[i + 2] != separator)
                {
                    throw new FormatException("Invalid MacAddress separator: " + s);
                }
            }

            strUlong = sb.ToString();
        }
        else
        {
            throw new FormatException("Invalid MacAddress length: " + s);
        }

        // The twelve digits are parsed as base 16; non-hex characters make Convert throw.
        return new MacAddress(Convert.ToUInt64(strUlong, 16));
    }
}
