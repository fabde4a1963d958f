/*
 * Satisfies ICutsPrecollector without analysis: both arguments are ignored and the Cuts property,
 * empty unless assigned, is returned.
 */
using BrinoLor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using BrinoLor.GeometryAnalyzer.GeometryParsers.CutParsing.Interfaces;
using BrinoLor.GeometryAnalyzer.Models;

namespace BrinoLor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
	public class CutsPrecollectorEmpty: ICutsPrecollector
	{

		public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
		{
			// The list itself is returned, so edits to the result also change Cuts.
			return Cuts;

		}

		public List<CutInfo> Cuts { get; set; } = [];
    }
}
