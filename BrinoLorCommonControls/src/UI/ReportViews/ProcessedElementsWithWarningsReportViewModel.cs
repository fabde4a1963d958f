using BrinoLor.Wpf.Extensions.Base;

namespace BrinoLor.CommonControls.UI.ReportViews;

/// <summary>
/// One line of a report: what it is about, grouped, and its message.
/// </summary>
public class SimpleReportItemViewModel
{
    public SimpleReportItemViewModel(string group, string name, string message)
    {
        Group = group;
        Name = name;
        Message = message;
    }

    public string Group { get; }
    public string Name { get; }
    public string Message { get; }
}

/// <summary>
/// A report of processed elements: how many were processed and succeeded or failed, and the
/// lines of those with warnings.
/// </summary>
public class ProcessedElementsWithWarningsReportViewModel : ViewModelBase
{
    public ProcessedElementsWithWarningsReportViewModel(string header, string description, string successCaption, string failedCaption,
                                                        int processedCount, int successCount, int failedCount,
                                                        string nameCaption, List<SimpleReportItemViewModel> items)
    {
        Header = header;
        Description = description;
        SuccessCaption = successCaption ?? "Succeeded";
        FailedCaption = failedCaption ?? "Failed";
        ProcessedCount = processedCount;
        SuccessCount = successCount;
        FailedCount = failedCount;
        NameCaption = nameCaption;
        Items = items;
    }

    public string Header { get; }
    public string Description { get; }
    public string SuccessCaption { get; }
    public string FailedCaption { get; }
    public int ProcessedCount { get; }
    public int SuccessCount { get; }
    public int FailedCount { get; }
    public string NameCaption { get; }
    public List<SimpleReportItemViewModel> Items { get; }
}
