/*
 * Width and height of one kind of diagram item.
 */
namespace ViewModels.Network.Diagram;

public readonly record struct ItemDimension(double Width, double Height);
