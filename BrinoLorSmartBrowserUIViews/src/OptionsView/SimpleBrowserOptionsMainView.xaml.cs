/*
 * A dialog window bound to a CompanyLibraryRepositoryViewModel, which closes it through its Close
 * event after setting the dialog result. Event handlers are detached whether the view model or the
 * window itself ends the dialog.
 */
using BrinoLor.Wpf.Extensions.Base;
using System;
using System.Windows;
using BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

/// <summary>
/// Interaction logic for SimpleBrowserOptionsMainView.xaml
/// </summary>
public partial class SimpleBrowserOptionsMainView
{
    public SimpleBrowserOptionsMainView(CompanyLibraryRepositoryViewModel viewModel)
    {
        InitializeComponent();

        DataContext = viewModel;
        viewModel.Close += CloseView;
        Loaded += OptionsMainView_Loaded;
        Closed += OptionsMainView_Closed;
    }

    private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
    {
        // Switches to manual sizing after the first layout, so later content changes don't resize
        // the window.
        SizeToContent = SizeToContent.Manual;

        (DataContext as ViewModelBase)?.ViewLoaded();

        // Detaching here makes ViewLoaded run only once, even if Loaded fires again.
        Loaded -= OptionsMainView_Loaded;
    }

    private void CloseView(bool b)
    {
        DialogResult = b;

        if (DataContext is ViewModelBase viewmodel)
        {
            viewmodel.Close -= CloseView;
        }
        // The Closed handler would only repeat the detach done just above, so it is removed before
        // Close.
        Closed -= OptionsMainView_Closed;

        Close();
    }

    private void OptionsMainView_Closed(object sender, EventArgs e)
    {
        if (DataContext is ViewModelBase viewmodel)
        {
            viewmodel.Close -= CloseView;
        }
    }
}
