namespace BrinoLor.CommonControls.UI.Progress;

/// <summary>
/// Shows the progress of a long run, which the user may cancel; the host hands it in.
/// </summary>
public interface IProgressReportService
{
    void Show(string title);
    void ProgressInit(int max);
    void ProgressNext();
    void SetComment(string comment);
    void ShowCancelButton();
    bool WasTerminatedByUser();
    void Hide();
}
