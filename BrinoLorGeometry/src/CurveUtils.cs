using Autodesk.Revit.DB;

namespace BrinoLor.Geometry;

public static class CurveUtils
{
	/// <summary>
	/// The start (index 0) or end (index 1) point of the curve.
	/// </summary>
	public static XYZ GetEndPoint(Curve curve, int index)
	{
		return curve.GetEndPoint(index);
	}
}
