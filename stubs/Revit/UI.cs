// Stand-in for Autodesk Revit's UI API (RevitAPIUI.dll): only the members that this add-in
// calls. A task dialog writes its title and text to standard output.
namespace Autodesk.Revit.UI;

public static class TaskDialog
{
    public static void Show(string title, string mainInstruction)
    {
        Console.WriteLine($"{title}: {mainInstruction}");
    }
}

/// <summary>The Revit session; the caller creates it.</summary>
public class UIApplication
{
    public UIApplication(Autodesk.Revit.ApplicationServices.Application application)
    {
        Application = application;
    }

    public Autodesk.Revit.ApplicationServices.Application Application { get; }
}
