using Autodesk.Revit.UI;

namespace BrinoLor.Common.DTO;

/// <summary>
/// Carries the Revit session that the add-in's services work in.
/// </summary>
public class DocumentContainer
{
    public DocumentContainer(UIApplication uiApp)
    {
        UiApp = uiApp;
    }

    public UIApplication UiApp { get; }
}
