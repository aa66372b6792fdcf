/*
 * Result of a diagram layout: a position and size for each diagram device, edge coordinates keyed
 * by device, and the total width and height of the drawing. All of these are set once in the
 * constructor.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace ViewModels.Network.Diagram;

public class DiagramLayoutInfo
{
    public DiagramLayoutInfo(IReadOnlyDictionary<DiagramDevice, ItemLayoutInfo> itemsLayout, IReadOnlyDictionary<DiagramDevice, EdgeCoordinates> edgesData,
        double totalWidth, double totalHeight)
    {
        ItemsLayout = itemsLayout;
        EdgesData = edgesData;
        TotalWidth = totalWidth;
        TotalHeight = totalHeight;
    }

    public IReadOnlyDictionary<DiagramDevice, ItemLayoutInfo> ItemsLayout { get; }
    public IReadOnlyDictionary<DiagramDevice, EdgeCoordinates> EdgesData { get; }
    public double TotalWidth { get; }
    public double TotalHeight { get; }
}
