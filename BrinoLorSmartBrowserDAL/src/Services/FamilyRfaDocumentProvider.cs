using System.IO;
using Autodesk.Revit.DB;
using BrinoLor.Common.DTO;
using BrinoLor.ElementUtils.TypeCatalogUtilities;

namespace BrinoLor.SmartBrowser.DAL.Services
{
    /// <summary>
    /// An opened family file: its document, or the message of why it could not be opened, and
    /// its type catalog when one is there.
    /// </summary>
    public class FamilyRfaDocumentResult
    {
        public Document Doc { get; set; }
        public string ErrorMessage { get; set; }
        public TypeCatalogInfo TypeCatalogInfo { get; set; }
    }

    public class FamilyRfaDocumentProvider
    {
        private readonly DocumentContainer _docH;

        public FamilyRfaDocumentProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        /// <summary>
        /// Opens the family; when a type catalog (the .txt beside the .rfa) is there, the family's
        /// types are made the catalog's, so that they can be edited there.
        /// </summary>
        public FamilyRfaDocumentResult Open(string path)
        {
            var result = new FamilyRfaDocumentResult();
            try
            {
                result.Doc = _docH.UiApp.Application.OpenDocumentFile(path);
                var catalogPath = Path.ChangeExtension(path, ".txt");
                if (File.Exists(catalogPath))
                {
                    result.TypeCatalogInfo = new TypeCatalogInfo(catalogPath, result.Doc);
                    using (var transaction = new Transaction(result.Doc))
                    {
                        transaction.Start(CurrentComponent.Component.DisplayName);
                        if (!result.TypeCatalogInfo.AddTypeCatalogTypeAndRemoveAllOtherTypes())
                            throw new InvalidOperationException($"The type catalog {catalogPath} can't be loaded.");
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                result.Doc?.Close(false);
                result.ErrorMessage = ex.Message;
            }
            return result;
        }
    }
}
