/*
 * Forwards string lookups and control-text updates to a localization library, resolving strings
 * against this assembly.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BrinoLor.SmartBrowser.Mui;
using Ac.Mui;

namespace BrinoLor.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        /// <summary>
        /// Blocking inlining keeps Assembly.GetExecutingAssembly returning this assembly rather
        /// than a caller's assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
        }

        /// <summary>
        /// Delegates the whole container to the library without passing an assembly.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            Localization.SetControlsText(container);
        }
    }

    public class SmartBrowserMuiHack
    {
        public SmartBrowserMuiHack() { }
    }
}
