using BrinoLor.Wpf.Preload;

namespace BrinoLor.SmartBrowser.Wpf.Styles;
public class SmartBrowserWpfStylesHack {
    public SmartBrowserWpfStylesHack() {
        Preloader.Load();
    }

    /// <summary>
    /// Creates and discards an instance, so calling it just runs the constructor's Preloader.Load
    /// call.
    /// </summary>
    public static void Load() { new SmartBrowserWpfStylesHack(); }
}
