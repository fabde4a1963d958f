using System.ComponentModel;
using System.Windows;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.ViewModels;
using BrinoLor.Wpf.Extensions.Base;
using BrinoLor.Wpf.Preload;

namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Views
{
    /// <summary>
    /// Interaction logic for SortMarkMainView.xaml
    /// </summary>
    public partial class SortMarkMainView : Window
    {
        /// <summary>
        /// With preload, the WPF libraries are loaded before the XAML is parsed.
        /// </summary>
        public SortMarkMainView(bool preload)
        {
            if (preload)
                Preloader.Load();
            Loaded += MainView_Loaded;
            Closing += ViewClosing;
            InitializeComponent();
        }

        private SortMarkMainViewModel ViewModel => (SortMarkMainViewModel)DataContext;

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((ViewModelBase)DataContext).ViewLoaded();
            Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var vm = (ViewModelBase)DataContext;
            if (!vm.CanClose())
            {
                e.Cancel = true;
            }
            else
            {
                vm.Close -= CloseView;
                vm.CloseView();
            }
        }

        public void CloseView(bool b)
        {
            DialogResult = b;
            ((ViewModelBase)DataContext).Close -= CloseView;
            Close();
        }

        private void ChangeMarkParameter_Click(object sender, RoutedEventArgs e) => ViewModel.ChangeMarkParameter();
        private void Save_Click(object sender, RoutedEventArgs e) => ViewModel.SaveConfiguration();
        private void Delete_Click(object sender, RoutedEventArgs e) => ViewModel.DeleteConfiguration();
        private void AddPart_Click(object sender, RoutedEventArgs e) => ViewModel.AddPart();
        private void RemovePart_Click(object sender, RoutedEventArgs e) => ViewModel.RemovePart();
        private void Ok_Click(object sender, RoutedEventArgs e) => ViewModel.Ok();
    }
}
