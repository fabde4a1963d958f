namespace BrinoLor.Wpf.Styles;

/// <summary>
/// Creating one loads this library before a view's XAML needs it.
/// </summary>
public class WpfStylesPreload
{
}
