/*
 * Defines three sort options for the overview device list. Each supplies a resource key for its
 * menu label, a short label for logs and a static comparer. The base sorting class applies that
 * comparer after its certified-first check. Each comparer ends with the device name and entity id
 * comparers, so devices that tie on the main key still get a fixed order.
 */
using System.Collections.Generic;
using Model.Utils;

namespace ViewModels.Overview;

public partial class AlphabeticalSorting : OverviewMainTabSorting
{
    private static readonly IComparer<ViewDevice> _comparer = 
        Comparers.Combine(
            DeviceNameComparer, 
            EntityIdComparer);
    
    public override string Name => nameof(Resx.Resources.OverviewMainTab_SortMenu_DeviceName);
    public override string LogName => "Name";
    protected override IComparer<ViewDevice> SpecificComparer => _comparer;
}

public partial class StreamNumberSorting : OverviewMainTabSorting
{
    /// <summary>
    /// The main key is the number of entries in the device's current stream list.
    /// </summary>
    private static readonly IComparer<ViewDevice> _comparer = 
        Comparers.Combine(
            Comparers.CreateComparerOf<ViewDevice>(d => d.Streams.Count), 
            DeviceNameComparer, 
            EntityIdComparer);

    public override string Name => nameof(Resx.Resources.OverviewMainTab_SortMenu_StreamsNum);
    public override string LogName => "Streams";
    protected override IComparer<ViewDevice> SpecificComparer => _comparer;
}

public partial class ModelAndTypeSorting : OverviewMainTabSorting
{
    /// <summary>
    /// The main key is the combined vendor and type text, which the device builds as vendor, a
    /// space, then type.
    /// </summary>
    private static readonly IComparer<ViewDevice> _comparer = 
        Comparers.Combine(
            Comparers.CreateComparerOf<ViewDevice>(d => d.VendorAndType), 
            DeviceNameComparer,
            EntityIdComparer);

    public override string Name => nameof(Resx.Resources.OverviewMainTab_SortMenu_ModelInfo);
    public override string LogName => "Model&Type";
    protected override IComparer<ViewDevice> SpecificComparer => _comparer;
}
