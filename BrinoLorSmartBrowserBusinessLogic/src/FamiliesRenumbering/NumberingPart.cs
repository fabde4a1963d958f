namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering
{
    /// <summary>
    /// One part of a mark: a parameter, whose value sorts the types and is written into the mark,
    /// or the calculated Sort Mark Number.
    /// </summary>
    public class NumberingPart<T>
    {
        public NumberingPart()
        {
        }

        public NumberingPart(T value, bool isSortMarkNumber = false)
        {
            Value = value;
            IsSortMarkNumber = isSortMarkNumber;
        }

        public T Value { get; set; }
        public bool IsSortMarkNumber { get; set; }
    }
}
