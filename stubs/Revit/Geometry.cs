// Stand-in for Autodesk Revit's API (RevitAPI.dll): points and lines, only the members that
// this add-in calls.
namespace Autodesk.Revit.DB;

public class XYZ
{
    public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
    public double X { get; }
    public double Y { get; }
    public double Z { get; }

    public bool IsAlmostEqualTo(XYZ other) =>
        Math.Abs(X - other.X) < 1e-9 && Math.Abs(Y - other.Y) < 1e-9 && Math.Abs(Z - other.Z) < 1e-9;

    public override string ToString() =>
        string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
}

public abstract class Curve
{
    private readonly XYZ[] _ends;

    protected Curve(XYZ start, XYZ end) { _ends = new[] { start, end }; }

    public XYZ GetEndPoint(int index) => _ends[index];
}

public class Line : Curve
{
    private Line(XYZ start, XYZ end) : base(start, end) { }

    public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);
}
