namespace BrinoLor.GeometryAnalyzer.Models
{
	public class CutInfo
	{
	}

	public class FaceInfo
	{
	}
}
