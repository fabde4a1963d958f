/*
 * Dialog window whose DataContext is the given OptionsMainViewModel. On first load it calls
 * ViewLoaded once. When the view model raises Close, the window sets its dialog result and closes.
 * The Close subscription is removed whether the window closes through the view model or by other
 * means.
 */
using BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel;
using BrinoLor.Wpf.Extensions.Base;
using System;
using System.Windows;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView
{
	/// <summary>
	/// Interaction logic for BrowserOptionsMainView.xaml
	/// </summary>
	public partial class BrowserOptionsMainView : Window
	{
		public BrowserOptionsMainView(OptionsMainViewModel viewModel)
		{
			//Required by WPF
			InitializeComponent();

			DataContext = viewModel;
			viewModel.Close += CloseView;

			Loaded += OptionsMainView_Loaded;
			Closed += OptionsMainView_Closed;
		}

		private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
		{
			(DataContext as ViewModelBase)?.ViewLoaded();

			// Unsubscribing keeps ViewLoaded from running again if Loaded fires a second time.
			Loaded -= OptionsMainView_Loaded;
		}

		private void CloseView(bool b)
		{
			// On a window shown with ShowDialog, this value becomes ShowDialog's return value.
			DialogResult = b;

			if (DataContext is ViewModelBase viewModel)
				viewModel.Close -= CloseView;

			// CloseView has already removed the Close handler, so the Closed handler would only
			// repeat that work.
			Closed -= OptionsMainView_Closed;
			Close();
		}

		/// <summary>
		/// Handles closing that did not start from the view model's Close event, such as the
		/// title-bar button.
		/// </summary>
		private void OptionsMainView_Closed(object sender, System.EventArgs e)
		{
			if (DataContext is ViewModelBase viewModel)
				viewModel.Close -= CloseView;
		}
	}
}
