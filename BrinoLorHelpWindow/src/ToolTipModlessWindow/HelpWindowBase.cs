using System.Windows;

namespace BrinoLor.HelpWindow.ToolTipModlessWindow;

/// <summary>
/// A window that keeps its owned modeless windows, such as its help window, beside it when it
/// moves or changes size.
/// </summary>
public class HelpWindowBase : Window
{
    protected void TreeConfigMainWindow_OnLocationChanged(object sender, EventArgs e)
    {
        PlaceOwnedWindows();
    }

    protected void TreeConfigMainWindow_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        PlaceOwnedWindows();
    }

    private void PlaceOwnedWindows()
    {
        foreach (Window window in OwnedWindows)
        {
            window.Left = Left + ActualWidth;
            window.Top = Top;
        }
    }
}
