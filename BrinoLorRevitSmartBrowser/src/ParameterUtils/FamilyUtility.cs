using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BrinoLor.ElementExtentions;
using BrinoLor.ElementUtils.TypeCatalogUtilities;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;

namespace BrinoLor.Revit.SmartBrowser.ParameterUtils
{
    /// <summary>
    /// Reads family files into the library's model.
    /// </summary>
    public class FamilyUtility
    {
        private readonly UIApplication _uiApp;

        public FamilyUtility(UIApplication uiApp)
        {
            _uiApp = uiApp;
        }

        /// <summary>
        /// The family file read as an oFamily: its category, its types and, with readParameters,
        /// their parameter values. With readTypeCatalog the types come from the type catalog beside
        /// the file when there is one. The preview images are not made here: the PNG and DWFX
        /// paths are only recorded. On failure exFl is set and null returned.
        /// </summary>
        public oFamily AnalizeFamily(string path, ref bool exFl, bool createPreview, object previewSettings, bool readParameters,
                                     string pngPath, string dwfxPath, bool exportPng, bool exportDwfx, bool readTypeCatalog)
        {
            Document doc = null;
            try
            {
                doc = _uiApp.Application.OpenDocumentFile(path);
                var category = doc.OwnerFamily.FamilyCategory;
                var family = new oFamily
                {
                    FamilyName = Path.GetFileNameWithoutExtension(path),
                    Path = path,
                    PNGPath = pngPath,
                    DWFXPath = dwfxPath,
                    CategoryID = category.Id.Value,
                    CategoryName = category.Name
                };
                var parameters = readParameters ? doc.FamilyManager.Parameters.Cast<FamilyParameter>().ToList() : new List<FamilyParameter>();
                var catalogPath = Path.ChangeExtension(path, ".txt");
                if (readTypeCatalog && File.Exists(catalogPath))
                {
                    var catalog = new TypeCatalogInfo(catalogPath);
                    foreach (var row in catalog.Rows)
                    {
                        family.Types.Add(new oType
                        {
                            Name = row[0],
                            Family = family,
                            Parameters = parameters.Select(p => ToParameterData(p, catalog.ValueOf(row, p.Definition.Name))).ToList()
                        });
                    }
                }
                else
                {
                    foreach (FamilyType type in doc.FamilyManager.Types)
                        family.Types.Add(new oType { Name = type.Name, Family = family, Parameters = parameters.Select(p => ToParameterData(p, type.ValueAsText(p))).ToList() });
                }
                doc.Close(false);
                return family;
            }
            catch (Exception)
            {
                doc?.Close(false);
                exFl = true;
                return null;
            }
        }

        private static ParameterData ToParameterData(FamilyParameter parameter, string value)
        {
            return new ParameterData
            {
                ParameterGUID = parameter.IsShared ? parameter.GUID.ToString() : "",
                ParameterName = parameter.Definition.Name,
                IsFamilyParameter = !parameter.IsShared && parameter.Definition.BuiltInParameter == BuiltInParameter.INVALID,
                BuiltInStorageType = parameter.StorageType,
                isReadOnly = parameter.IsReadOnly,
                Formula = parameter.Formula,
                BuiltInParam = parameter.Definition.BuiltInParameter,
                Value = value
            };
        }
    }
}
