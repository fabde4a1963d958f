/*
 * Dialog window bound to a FullOptionsMainViewModel. On first load it fixes its size and calls
 * ViewLoaded once. When the view model raises Close, the window closes with that dialog result.
 * The Close subscription is removed on every closing path.
 */
using BrinoLor.Wpf.Extensions.Base;
using BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel;
using System.Windows;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView
{
	/// <summary>
	/// Interaction logic for FullOptionsMainView.xaml
	/// </summary>
	public partial class FullOptionsMainView : Window
	{
		public FullOptionsMainView(FullOptionsMainViewModel viewModel)
		{
			//Required by WPF
			InitializeComponent();

			// If the view model is null, no DataContext or Close handler is set, and the type
			// checks below then skip ViewLoaded and the unsubscribing.
			if (viewModel is not null)
			{
				this.DataContext = viewModel;
				viewModel.Close += CloseView;
			}

			Loaded += OptionsMainView_Loaded;
			Closed += OptionsMainView_Closed;
		}

		private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
		{
			// The window first sizes itself to its content; switching to Manual afterwards stops
			// later content changes from resizing it.
			this.SizeToContent = SizeToContent.Manual;

			(DataContext as ViewModelBase)?.ViewLoaded();

			Loaded -= OptionsMainView_Loaded;
		}

		private void CloseView(bool b)
		{
			DialogResult = b;

			if (DataContext is ViewModelBase viewModel)
				viewModel.Close -= CloseView;

			// CloseView has already removed the Close handler, so running the Closed handler as
			// well would only repeat it.
			Closed -= OptionsMainView_Closed;
			Close();
		}

		private void OptionsMainView_Closed(object sender, System.EventArgs e)
		{
			if (DataContext is ViewModelBase viewModel)
				viewModel.Close -= CloseView;
		}
	}
}
