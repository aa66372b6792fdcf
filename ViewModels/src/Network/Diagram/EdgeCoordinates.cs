/*
 * Coordinates of a diagram edge, made of two required points and up to two optional ones. With
 * neither optional point the edge is a straight line. ApplyOffset shifts all present points by the
 * same amount.
 */
namespace ViewModels.Network.Diagram;

public readonly record struct Coords(double X, double Y);

public class EdgeCoordinates
{
    public EdgeCoordinates(Coords p0, Coords p1) : this(p0, p1, null, null)
    {
    }

    public EdgeCoordinates(Coords p0, Coords p1, Coords? p2) : this(p0, p1, p2, null)
    {
    }

    public EdgeCoordinates(Coords p0, Coords p1, Coords? p2, Coords? p3)
    {
        _p0 = p0;
        _p1 = p1;
        _p2 = p2;
        _p3 = p3;
    }

    public Coords P0 => _p0;
    public Coords P1 => _p1;
    public Coords? P2 => _p2;
    public Coords? P3 => _p3;

    public bool IsLine => P2 == null && P3 == null;

    public void ApplyOffset(double oX, double oY)
    {
        _p0 = new Coords(_p0.X + oX, _p0.Y + oY);
        _p1 = new Coords(_p1.X + oX, _p1.Y + oY);
        // Absent points stay null. For example, offset (10, 5) moves P0 from (0,0) to (10,5) and
        // leaves a missing P2 missing.
        _p2 = _p2 != null ? new Coords(_p2.Value.X + oX, _p2.Value.Y + oY) : _p2;
        _p3 = _p3 != null ? new Coords(_p3.Value.X + oX, _p3.Value.Y + oY) : _p3;
    }

    private Coords _p0;
    private Coords _p1;
    private Coords? _p2;
    private Coords? _p3;
}
