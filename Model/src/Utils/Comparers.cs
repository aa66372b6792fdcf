/*
 * Provides reusable comparers: a null-ordering comparer, natural string ordering, a comparer built
 * from one field, and a chain that falls through to the next comparer on ties.
 */
namespace Model.Utils;

public static class Comparers
{
    /// <summary>
    /// Returns 1 when only x is null and -1 when only y is null, so nulls sort last. Any two
    /// non-null values, or two nulls, compare as equal, so chain this with another comparer.
    /// </summary>
    public static readonly IComparer<object> NotNullComparer = Comparer<object>.Create((x, y) =>
    {
        return (x == null ? 1 : 0) + (y == null ? -1 : 0);
    });

    public static IComparer<string> NaturalSortComparer => NaturalSortStringComparer.InvariantCultureIgnoreCase;

    /// <summary>
    /// Compares the values returned by getField. If the value for x is null, this throws.
    /// </summary>
    public static Comparer<T> CreateComparerOf<T>(Func<T, IComparable> getField) =>
        Comparer<T>.Create((x, y) => getField(x).CompareTo(getField(y)));

    public static IComparer<T> Combine<T>(params IComparer<T>[] comparers) => new CombinedComparer<T>(comparers);
}

internal class CombinedComparer<T> : IComparer<T>
{
    private readonly IComparer<T>[] _comparers;

    public CombinedComparer(IComparer<T>[] comparers) => _comparers = comparers;

    /// <summary>
    /// Returns the first nonzero result in array order. An empty array, or all comparers tying,
    /// gives 0.
    /// </summary>
    public int Compare(T? x, T? y)
    {
        var result = 0;
        var i = 0;
        while (result == 0 && i < _comparers.Length)
        {
            result = _comparers[i++].Compare(x, y);
        }

        return result;
    }
}
