/*
 * Position and size of one diagram item as a rectangle, with its edges and center derived from
 * them. Only the position can change, through ApplyOffset.
 */
using System.Diagnostics.CodeAnalysis;

namespace ViewModels.Network.Diagram;

public class ItemLayoutInfo(double left, double top, double width, double height)
{
    private readonly double _width = width;
    private readonly double _height = height;
    private double _left = left;
    private double _top = top;
    private Coords _center = new(left + width / 2, top + height / 2);

    public double Left => _left;
    public double Top => _top;
    public double Width => _width;
    public double Height => _height;
    public double Right => Left + Width;
    public double Bottom => Top + Height;
    public Coords Center => _center;

    public bool IsWithin(Coords coords)
    {
        // Bounds are inclusive, so a point on the border counts as within.
        return coords.X >= Left && coords.X <= Right && coords.Y >= Top && coords.Y <= Bottom;
    }

    public void ApplyOffset(double oX, double oY)
    {
        _left += oX;
        _top += oY;
        // The center is stored, so it must be recomputed after each move. For example, left 10 and
        // width 154 give center X 87.
        _center = new(_left + _width / 2, _top + _height / 2);
    }
}
