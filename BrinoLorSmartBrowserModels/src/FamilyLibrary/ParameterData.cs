using Autodesk.Revit.DB;

namespace BrinoLor.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>
    /// A parameter of a family type, and the type's value of it.
    /// </summary>
    public class ParameterData
    {
        private string _nameSource;

        /// <summary>
        /// The shared parameter's GUID; empty for other parameters.
        /// </summary>
        public string ParameterGUID { get; set; } = "";
        public string ParameterName { get; set; }

        /// <summary>
        /// The name that the pickers show; the parameter's name unless set.
        /// </summary>
        public string NameSource
        {
            get => _nameSource ?? ParameterName;
            set => _nameSource = value;
        }

        /// <summary>
        /// A parameter defined in the family alone: neither shared nor built in.
        /// </summary>
        public bool IsFamilyParameter { get; set; }
        public StorageType BuiltInStorageType { get; set; }
        public bool isReadOnly { get; set; }
        public string Formula { get; set; }

        /// <summary>
        /// The built-in parameter; INVALID (-1) when it is none.
        /// </summary>
        public BuiltInParameter BuiltInParam { get; set; } = BuiltInParameter.INVALID;
        public string Value { get; set; }

        /// <summary>
        /// The same parameter: by shared GUID, else by built-in parameter, else by name.
        /// </summary>
        public bool IsSameParameter(ParameterData other)
        {
            if (other == null)
                return false;
            if (!string.IsNullOrEmpty(ParameterGUID) || !string.IsNullOrEmpty(other.ParameterGUID))
                return string.Equals(ParameterGUID, other.ParameterGUID, StringComparison.OrdinalIgnoreCase);
            if (BuiltInParam != BuiltInParameter.INVALID || other.BuiltInParam != BuiltInParameter.INVALID)
                return BuiltInParam == other.BuiltInParam;
            return ParameterName == other.ParameterName;
        }
    }
}
