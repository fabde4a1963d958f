using System.IO;
using System.Text;
using Autodesk.Revit.DB;
using BrinoLor.ElementExtentions;

namespace BrinoLor.ElementUtils.TypeCatalogUtilities
{
    /// <summary>
    /// A family's type catalog, in Revit's text format: the first line names the parameters
    /// ("Name##TYPE##UNITS", after an empty first cell), each other line is a type's name and its
    /// values, comma-separated.
    /// </summary>
    public class TypeCatalogInfo
    {
        private readonly Document _familyDocument;

        /// <summary>
        /// Reads the catalog file of the family document, if one is given.
        /// </summary>
        public TypeCatalogInfo(string path, Document familyDocument = null)
        {
            Path = path;
            _familyDocument = familyDocument;
            var lines = File.ReadAllLines(path).Where(l => !string.IsNullOrWhiteSpace(l)).Select(SplitLine).ToList();
            Headers = lines[0].Skip(1).ToList();
            Rows = lines.Skip(1).ToList();
        }

        private TypeCatalogInfo(string path, List<string> headers, List<string[]> rows, Document familyDocument)
        {
            Path = path;
            _familyDocument = familyDocument;
            Headers = headers;
            Rows = rows;
        }

        public string Path { get; }

        /// <summary>
        /// The parameters' definitions, such as "Width##LENGTH##MILLIMETERS".
        /// </summary>
        public List<string> Headers { get; }

        /// <summary>
        /// One row a type: its name, then its values in the headers' order.
        /// </summary>
        public List<string[]> Rows { get; }

        /// <summary>
        /// The row's value of the named parameter; null when the catalog has no such parameter.
        /// </summary>
        public string ValueOf(string[] row, string parameterName)
        {
            int column = Headers.FindIndex(h => h.Split(new[] { "##" }, StringSplitOptions.None)[0] == parameterName);
            return column < 0 ? null : row.ElementAtOrDefault(column + 1);
        }

        /// <summary>
        /// The catalog of a family document's types and their values, to be saved beside the
        /// family's file unless another path is given.
        /// </summary>
        public static TypeCatalogInfo GenerateTypeCatalog(Document familyDocument, string catalogPath)
        {
            var familyManager = familyDocument.FamilyManager;
            var parameters = familyManager.Parameters.Where(p => !p.IsReadOnly && string.IsNullOrEmpty(p.Formula)).ToList();
            var headers = parameters.Select(p => p.Definition.Name + "##" + (p.StorageType == StorageType.Double ? "NUMBER##GENERAL" : p.StorageType == StorageType.Integer ? "INTEGER##" : "OTHER##")).ToList();
            var rows = familyManager.Types.Cast<FamilyType>()
                                    .Select(t => new[] { t.Name }.Concat(parameters.Select(p => t.ValueAsText(p) ?? "")).ToArray())
                                    .ToList();
            return new TypeCatalogInfo(catalogPath ?? System.IO.Path.ChangeExtension(familyDocument.PathName, ".txt"), headers, rows, familyDocument);
        }

        /// <summary>
        /// Makes the family's types the catalog's: adds each catalog type, or updates the one of
        /// its name, with its values, and removes every other type; returns whether it succeeded.
        /// </summary>
        public bool AddTypeCatalogTypeAndRemoveAllOtherTypes()
        {
            try
            {
                var familyManager = _familyDocument.FamilyManager;
                foreach (var row in Rows)
                {
                    familyManager.CurrentType = familyManager.Types.Cast<FamilyType>().FirstOrDefault(t => t.Name == row[0]) ?? familyManager.NewType(row[0]);
                    foreach (var parameter in familyManager.Parameters)
                    {
                        var value = ValueOf(row, parameter.Definition.Name);
                        if (!string.IsNullOrEmpty(value))
                            familyManager.SetValueFromText(parameter, value);
                    }
                }
                foreach (var type in familyManager.Types.Cast<FamilyType>().Where(t => !Rows.Any(r => r[0] == t.Name)).ToList())
                {
                    familyManager.CurrentType = type;
                    familyManager.DeleteCurrentType();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the catalog file; returns whether it succeeded.
        /// </summary>
        public bool Export()
        {
            try
            {
                var text = new StringBuilder();
                text.AppendLine("," + string.Join(",", Headers.Select(Quote)));
                foreach (var row in Rows)
                    text.AppendLine(string.Join(",", row.Select(Quote)));
                File.WriteAllText(Path, text.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string Quote(string cell)
        {
            return cell.IndexOfAny(new[] { ',', '"' }) < 0 ? cell : "\"" + cell.Replace("\"", "\"\"") + "\"";
        }

        private static string[] SplitLine(string line)
        {
            var cells = new List<string>();
            var cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
                    cell.Append(line[++i]);
                else if (c == '"')
                    quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                }
                else
                    cell.Append(c);
            }
            cells.Add(cell.ToString());
            return cells.ToArray();
        }
    }
}
