using BrinoLor.SmartBrowser.Models.FamilyLibrary;

namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering
{
    /// <summary>
    /// What writing the marks did, one result a family file.
    /// </summary>
    public class NumberingResult
    {
        public List<FamilyNumberingResult> RenumberedFamilies { get; } = new List<FamilyNumberingResult>();

        /// <summary>
        /// Some family has a type marked.
        /// </summary>
        public bool AnyValid()
        {
            return RenumberedFamilies.Any(f => f.RenumberedTypes.Any(t => t.Success));
        }
    }

    public class FamilyNumberingResult
    {
        public oFamily Family { get; set; }
        public List<TypeNumberingResult> RenumberedTypes { get; set; } = new List<TypeNumberingResult>();
        public string RenumberingMessage { get; set; }

        /// <summary>
        /// The family file raised no message and each of its types was marked.
        /// </summary>
        public bool IsValid()
        {
            return string.IsNullOrWhiteSpace(RenumberingMessage) && RenumberedTypes.All(t => t.Success);
        }
    }

    public class TypeNumberingResult
    {
        public oType Type { get; set; }
        public bool Success { get; set; }
        public string RenumberingMessage { get; set; }
    }
}
