namespace Model.Utils;

/// <summary>
/// Compares strings so that runs of digits compare by their number: "Mic 9" sorts before "Mic 10".
/// Other text compares with the given string comparer; null sorts first.
/// </summary>
public class NaturalSortStringComparer : IComparer<string>
{
    private readonly StringComparer _textComparer;

    /// <summary>
    /// Natural order with text compared in the invariant culture, ignoring case.
    /// </summary>
    public static IComparer<string> InvariantCultureIgnoreCase { get; } =
        new NaturalSortStringComparer(StringComparer.InvariantCultureIgnoreCase);

    private NaturalSortStringComparer(StringComparer textComparer)
    {
        _textComparer = textComparer;
    }

    /// <summary>
    /// Compares the strings chunk by chunk, a chunk being a run of digits or a run of other
    /// characters.
    /// </summary>
    public int Compare(string? x, string? y)
    {
        if (ReferenceEquals(x, y)) return 0;
        if (x is null) return -1;
        if (y is null) return 1;

        int ix = 0, iy = 0;
        while (ix < x.Length && iy < y.Length)
        {
            var xIsDigit = char.IsAsciiDigit(x[ix]);
            var yIsDigit = char.IsAsciiDigit(y[iy]);
            var xStart = ix;
            var yStart = iy;
            while (ix < x.Length && char.IsAsciiDigit(x[ix]) == xIsDigit) ix++;
            while (iy < y.Length && char.IsAsciiDigit(y[iy]) == yIsDigit) iy++;

            var result = xIsDigit && yIsDigit
                ? CompareNumbers(x[xStart..ix], y[yStart..iy])
                : _textComparer.Compare(x[xStart..ix], y[yStart..iy]);
            if (result != 0) return result;
        }

        // Equal so far: the string with chunks left sorts last.
        return (x.Length - ix).CompareTo(y.Length - iy);
    }

    /// <summary>
    /// Compares two runs of digits by value, whatever their length; with equal values, fewer
    /// leading zeros sort first.
    /// </summary>
    private static int CompareNumbers(string x, string y)
    {
        var xValue = x.TrimStart('0');
        var yValue = y.TrimStart('0');
        var result = xValue.Length.CompareTo(yValue.Length);
        if (result == 0) result = string.CompareOrdinal(xValue, yValue);
        return result != 0 ? result : x.Length.CompareTo(y.Length);
    }
}
