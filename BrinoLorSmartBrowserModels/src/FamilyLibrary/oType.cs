namespace BrinoLor.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>
    /// A family type of a library's family, with its parameter values.
    /// </summary>
    public class oType
    {
        public string Name { get; set; }
        public oFamily Family { get; set; }
        public List<ParameterData> Parameters { get; set; } = new List<ParameterData>();

        /// <summary>
        /// This type's entry, with its value, of the given parameter; null when the type has none.
        /// </summary>
        public ParameterData FindParameter(ParameterData parameter)
        {
            return Parameters.Find(p => p.IsSameParameter(parameter));
        }
    }
}
