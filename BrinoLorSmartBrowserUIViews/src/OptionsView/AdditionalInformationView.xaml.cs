/*
 * Code-behind for a WPF user control whose hyperlinks open their address outside the application
 * instead of navigating inside the control.
 */
using BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel;
using BrinoLor.Wpf.Extensions.Base;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView
{
	/// <summary>
	/// Interaction logic for AdditionalInformationView.xaml
	/// </summary>
	public partial class AdditionalInformationView : UserControl
	{
		public AdditionalInformationView()
		{
			InitializeComponent();
		}

		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			// UseShellExecute has to be true so the shell opens the address with its default
			// handler; without it, the address would be started as an executable file.
			Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
			// Marking the event handled stops it from routing further and stops WPF from trying
			// its own navigation.
			e.Handled = true;
		}
	}
}
