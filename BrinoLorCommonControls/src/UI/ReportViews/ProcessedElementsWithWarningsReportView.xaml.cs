using System.Windows;

namespace BrinoLor.CommonControls.UI.ReportViews;

/// <summary>
/// Interaction logic for ProcessedElementsWithWarningsReportView.xaml
/// </summary>
public partial class ProcessedElementsWithWarningsReportView : Window
{
    public ProcessedElementsWithWarningsReportView()
    {
        InitializeComponent();
        DataContextChanged += (_, _) => ReportDataGrid.Columns[1].Header = (DataContext as ProcessedElementsWithWarningsReportViewModel)?.NameCaption;
    }
}
