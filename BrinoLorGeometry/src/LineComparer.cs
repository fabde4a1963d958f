using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace BrinoLor.Geometry;

/// <summary>
/// Classe per il confronto di un oggetto Line per uguaglianza. Utilizzabile nei costrutti di ricerca sugli insiemi (Contains, GroupBy, ecc) oppure anche nei LINQ.
/// </summary>
public class LineComparer : IEqualityComparer<Line>
{
	/// <summary>
	/// Metodo di confronto principale. Di fatto non fà altro che riportare il risultato che viene dal metodo di utilità <see cref="LineUtils.AreLinesEqual"/>
	/// </summary>
	/// <param name="x">Linea sorgente</param>
	/// <param name="y">Linea destinazione</param>
	/// <returns><see langword="true"/> se le linee stanno allo stesso posto, altrimenti <see langword="false"/></returns>
	public bool Equals(Line x, Line y)
	{
		// Equality is wholly decided by LineUtils.AreLinesEqual; GetHashCode must give equal keys
		// to any pair it accepts.
		return LineUtils.AreLinesEqual(x, y);
	}

	/// <summary>
	/// Metodo di confronto per l'uso come chiave in uan lista (generics) o gruppo aggregato. Deve essere uguale in questo modo al metodo comparatore
	/// </summary>
	/// <param name="obj">Curva da cui ricavare la chiave di confronto</param>
	/// <remarks>
	/// La chiave è creata tramite la concatenazione delle stringe delle coordinate XYZ del punto a inizio e fine della curva.
	/// <br />
	/// Questo sistema è preferibile ricavare la "Hash" dell'oggetto in quanto quella restituita dalla libreria Revit falsa il confronto.
	/// </remarks>
	public int GetHashCode(Line obj)
	{
		try
		{
			// The key hashes the text of both end points in order, so a line and its reverse get
			// different keys.
			return
				(CurveUtils.GetEndPoint(obj, 0).ToString() +
				CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
		}
		catch { }

		// If reading either end point throws, the key falls back to the object's own hash, so an
		// equal line whose end points can be read lands in a different bucket.
		return obj.GetHashCode();
	}
}
