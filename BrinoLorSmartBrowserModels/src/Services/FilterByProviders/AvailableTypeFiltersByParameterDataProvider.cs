using BrinoLor.Common.ValueProviders.Interfaces;
using BrinoLor.Common.DTO;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;

namespace BrinoLor.SmartBrowser.Models.Services.FilterByProviders
{
    /// <summary>
    /// A type filter: the value that a type must have of a parameter. With no value set it is not
    /// applied.
    /// </summary>
    public class TypeFilterByParameterData
    {
        public TypeFilterByParameterData(ParameterData parameter)
        {
            Parameter = parameter;
        }

        public ParameterData Parameter { get; }
        public string Value { get; set; }

        public bool Passes(oType type)
        {
            return string.IsNullOrEmpty(Value) || type.FindParameter(Parameter)?.Value == Value;
        }
    }

    /// <summary>
    /// The type filters on offer: one for each parameter, with no value set.
    /// </summary>
    public class AvailableTypeFiltersByParameterDataProvider : IValueProvider<List<ParameterData>, List<TypeFilterByParameterData>>
    {
        private readonly DocumentContainer _docH;

        public AvailableTypeFiltersByParameterDataProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public List<TypeFilterByParameterData> Provide(List<ParameterData> parameters)
        {
            return parameters.Select(p => new TypeFilterByParameterData(p)).ToList();
        }
    }
}
