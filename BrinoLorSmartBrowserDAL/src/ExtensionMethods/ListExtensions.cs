namespace BrinoLor.SmartBrowser.DAL.ExtensionMethods
{
    public static class ListExtensions
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }

        public static bool IsNullOrEmptyIList<T>(this IList<T> items)
        {
            return items == null || items.Count == 0;
        }
    }
}
