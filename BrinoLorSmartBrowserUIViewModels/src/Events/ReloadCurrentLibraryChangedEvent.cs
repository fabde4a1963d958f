using Prism.Events;

namespace BrinoLor.SmartBrowser.UI.ViewModels.Events
{
    /// <summary>
    /// Published when the current library changed on disk and the browser is to read it again.
    /// </summary>
    public class ReloadCurrentLibraryChangedEvent : PubSubEvent
    {
    }
}
