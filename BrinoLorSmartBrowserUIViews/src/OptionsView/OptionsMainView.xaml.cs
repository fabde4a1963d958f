/*
 * Loads the options view's XAML markup. If that throws, it writes the exception message to the log
 * file and then rethrows, so construction still fails.
 */
using BrinoLor.SmartBrowser.UI.Views.OptionsView.LibraryTypeSelection;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

using System;
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// Interaction logic for OptionsMainView.xaml
/// </summary>
public partial class OptionsMainView
{
    public OptionsMainView()
    {
        try
        {
            InitializeComponent();
        }
        catch (Exception e)
        {
            BrinoLor.Revit.SmartBrowser.LoggerUtilities.LoggingUtilities.WriteToLogFile(e.Message);
            throw;
        }
    }
}
