using System.Windows;
using System.Windows.Controls;
using BrinoLor.Utilities;
using BrinoLor.Wpf.Extensions.Base;

namespace BrinoLor.CommonControls.LoadFamilies;

/// <summary>
/// Логика взаимодействия для MultiSelectItemsWithButtonControl.xaml
/// </summary>
public partial class MultiSelectItemsWithButtonControl : UserControl
{
    #region Ctor

    /// <summary>
    /// Holds no logic of its own; the grid and layout come from the XAML.
    /// </summary>
    public MultiSelectItemsWithButtonControl()
    {
        InitializeComponent();
    }
    #endregion
}
