namespace BrinoLor.SmartBrowser.DAL
{
    /// <summary>
    /// The add-in itself; its name names the transactions that it opens.
    /// </summary>
    public class CurrentComponent
    {
        public static CurrentComponent Component { get; } = new CurrentComponent();

        public string DisplayName => "Smart Browser";
    }
}
