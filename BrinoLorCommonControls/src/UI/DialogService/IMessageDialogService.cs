namespace BrinoLor.CommonControls.UI.DialogService;

/// <summary>
/// Shows the user a message; the host hands it in.
/// </summary>
public interface IMessageDialogService
{
    void ShowOkDialog(string title, string message);
}
