namespace BrinoLor.Wpf.Extensions.Base;

/// <summary>
/// The view model of a window: told once that its view loaded, asked whether the view may close,
/// and closes its view with a dialog result through Close.
/// </summary>
public class ViewModelBase : BindableBase
{
    public event Action<bool> Close;

    public virtual void ViewLoaded()
    {
    }

    public virtual bool CanClose()
    {
        return true;
    }

    public void CloseView(bool dialogResult = false)
    {
        Close?.Invoke(dialogResult);
    }
}
