using System.Globalization;
using BrinoLor.Common.DTO;
using BrinoLor.CommonControls.UI.DialogService;
using BrinoLor.CommonControls.UI.Progress;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;
using BrinoLor.SmartBrowser.Models.Services.FilterByProviders;

namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering
{
    /// <summary>
    /// Calculates the marks of a library's family types from a sort-and-mark configuration.
    /// </summary>
    public class LibraryFamiliesRenumberer
    {
        private readonly DocumentContainer _docH;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProgressReportService _progressDialogService;

        public LibraryFamiliesRenumberer(DocumentContainer docH, IMessageDialogService messageDialogService, IProgressReportService progressDialogService)
        {
            _docH = docH;
            _messageDialogService = messageDialogService;
            _progressDialogService = progressDialogService;
        }

        /// <summary>
        /// The types of the families that pass the filters are ordered by their values of the
        /// configuration's parameter parts, in the parts' order. The Sort Mark Number counts 1, 2,
        /// 3... as that key changes, so types with all values equal share one number. The mark is
        /// the parts' texts in their order, the calculated part giving the number.
        /// </summary>
        public ElementRenumbererResult<ElementAndCalculatedNumber<oType>> RenumberElements(SortMarkConfiguration.SBSortMarkConfiguration markingConfig,
                                                                                             List<oFamily> elements,
                                                                                             List<TypeFilterByParameterData> typeFilters)
        {
            var result = new ElementRenumbererResult<ElementAndCalculatedNumber<oType>>();
            var keyParts = markingConfig.Parts.Where(p => !p.IsSortMarkNumber).ToList();
            var ordered = elements.SelectMany(f => f.Types)
                                  .Where(t => typeFilters == null || typeFilters.All(f => f.Passes(t)))
                                  .Select(t => new { Type = t, Key = keyParts.Select(p => ValueOf(t, p)).ToList() })
                                  .OrderBy(x => x.Key, Comparer<List<string>>.Create(CompareKeys))
                                  .ToList();
            int number = 0;
            List<string> lastKey = null;
            foreach (var item in ordered)
            {
                if (lastKey == null || CompareKeys(lastKey, item.Key) != 0)
                    number++;
                lastKey = item.Key;
                var mark = string.Concat(markingConfig.Parts.Select(p => p.IsSortMarkNumber ? number.ToString(CultureInfo.InvariantCulture) : ValueOf(item.Type, p)));
                result.MarkedItems.Add(new ElementAndCalculatedNumber<oType>(item.Type, mark));
            }
            return result;
        }

        private static string ValueOf(oType type, NumberingPart<ParameterData> part)
        {
            return type.FindParameter(part.Value)?.Value ?? "";
        }

        /// <summary>
        /// Value by value: as numbers where both are numbers, else as text.
        /// </summary>
        private static int CompareKeys(List<string> x, List<string> y)
        {
            for (int i = 0; i < x.Count; i++)
            {
                int compared = double.TryParse(x[i], NumberStyles.Float, CultureInfo.InvariantCulture, out var a) &&
                               double.TryParse(y[i], NumberStyles.Float, CultureInfo.InvariantCulture, out var b)
                    ? a.CompareTo(b)
                    : string.CompareOrdinal(x[i], y[i]);
                if (compared != 0)
                    return compared;
            }
            return 0;
        }
    }
}
