// Stand-in for Autodesk Revit's API (RevitAPI.dll): the application, only the members that this
// add-in calls. It keeps documents in memory: a caller places a document under a path, and
// opening that path gives it back; no file is read.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices;

public class Application
{
    private readonly Dictionary<string, Document> _documents = new();

    /// <summary>Places a document under a path, as if it were saved there.</summary>
    public void PlaceDocument(string path, Document document)
    {
        document.PathName = path;
        document.Title = System.IO.Path.GetFileName(path);
        _documents[path] = document;
    }

    public Document OpenDocumentFile(string path)
    {
        if (!_documents.TryGetValue(path, out var document))
            throw new InvalidOperationException($"The file {path} can't be opened.");
        document.IsClosed = false;
        return document;
    }
}
