using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Model.Utils;

namespace ViewModels.Overview;

public abstract partial class OverviewMainTabSorting : ObservableObject
{
    [ObservableProperty]
    private bool _isSelected;

    /// <summary>
    /// Name of the item resource
    /// </summary>
    public abstract string Name { get; }
    
    /// <summary>
    /// Name of the comparer for logging purposes
    /// </summary>
    public abstract string LogName { get; }
    
    /// <summary>
    /// The actual comparer implementation
    /// </summary>
    protected abstract IComparer<ViewDevice> SpecificComparer { get; }

    protected static readonly Comparer<ViewDevice> DeviceNameComparer =
        Comparer<ViewDevice>.Create((x, y) =>
            Comparers.NaturalSortComparer.Compare(x.Name, y.Name));

    /// <summary>
    /// Used as the last key in every combined comparer, so devices with equal names or equal counts
    /// still get a fixed order.
    /// </summary>
    protected static readonly Comparer<ViewDevice> EntityIdComparer = Comparers.CreateComparerOf<ViewDevice>(d => d.EntityId);

    // Compare certified first
    private static readonly Comparer<ViewDevice> _isCertifiedComparer = Comparers.CreateComparerOf<ViewDevice>(d => !IsCertified(d));
    
    /// <summary>
    /// Only a talker that is both known and Milan counts as certified, so listeners always sort
    /// among the uncertified.
    /// </summary>
    private static bool IsCertified(ViewDevice device) => device is ViewTalker { IsKnown: true, IsMilan: true };

    /// <summary>
    /// Returns the comparison used for sorting lists
    /// </summary>
    /// <param name="ascending">Whether list should be ascending</param>
    public System.Comparison<ViewDevice> GetComparation(bool ascending) => 
        (x, y) => Compare(x, y, ascending);

    /// <summary>
    /// Returns a comparison result by comparing two items.
    /// </summary>
    /// <param name="x">First item to compare</param>
    /// <param name="y">Second item to compare</param>
    /// <param name="ascending">Whether list is ascending or descending</param>
    public int Compare(ViewDevice? x, ViewDevice? y, bool ascending)
    {
        // Compare certified first
        var result = _isCertifiedComparer.Compare(x, y);
        // Certification decides before the ascending flag is applied, so certified devices stay
        // first in both directions and only the specific order is reversed.
        if (result != 0)
            return result;

        // Then compare the actual objects unless one of the items is null (Compare will take care of nulls)
        if (x is not null && y is not null)
            return SpecificComparer.Compare(x, y) * (ascending ? 1 : - 1);

        // One of the items is null so compare them using the Comparer so null logic is consistent 
        return Comparers.NotNullComparer.Compare(x, y);
    }
}
