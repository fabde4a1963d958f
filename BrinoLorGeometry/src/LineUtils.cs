using Autodesk.Revit.DB;

namespace BrinoLor.Geometry;

public static class LineUtils
{
	/// <summary>
	/// Lines are equal when their start points and their end points lie at the same place; a line
	/// and its reverse are not equal, as LineComparer's hash keys them apart.
	/// </summary>
	public static bool AreLinesEqual(Line x, Line y)
	{
		if (x == null || y == null)
			return ReferenceEquals(x, y);
		return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0)) &&
			CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
	}
}
