namespace BrinoLor.Wpf.Common;

/// <summary>
/// Creating one loads this library before a view's XAML needs it.
/// </summary>
public class Preload
{
}
