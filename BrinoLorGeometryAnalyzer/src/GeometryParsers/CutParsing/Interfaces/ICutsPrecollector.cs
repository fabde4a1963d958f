using BrinoLor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using BrinoLor.GeometryAnalyzer.Models;

namespace BrinoLor.GeometryAnalyzer.GeometryParsers.CutParsing.Interfaces
{
	public interface ICutsPrecollector
	{
		List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
	}
}

namespace BrinoLor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
	public interface IParsedElement
	{
	}
}
