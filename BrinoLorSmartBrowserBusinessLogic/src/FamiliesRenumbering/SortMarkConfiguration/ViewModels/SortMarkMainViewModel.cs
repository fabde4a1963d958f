using System.Collections.ObjectModel;
using BrinoLor.Common.DTO;
using BrinoLor.Common.Model;
using BrinoLor.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using BrinoLor.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Services;
using BrinoLor.SmartBrowser.DAL.LibraryReaders.LibraryControllers;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;
using BrinoLor.SmartBrowser.Models.Services.FilterByProviders;
using BrinoLor.Wpf.Extensions.Base;
using Prism.Events;

namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.ViewModels
{
    /// <summary>
    /// The sort-and-mark window: the user picks a saved configuration or builds one from the
    /// parts, filters the types, may save the configuration, and OK closes with it as
    /// CurrentConfig. With the "by configuration" mark parameter the picked configuration's own
    /// mark parameter is used.
    /// </summary>
    public class SortMarkMainViewModel : ViewModelBase
    {
        private readonly DocumentContainer _docH;
        private readonly ISimpleListSelectionProvider<ParameterData> _markParameterSelectionProvider;
        private ParameterData _markParameter;
        private string _configurationName;

        public SortMarkMainViewModel(DocumentContainer docH,
                                     RepositoryManager<SBSortMarkConfiguration> repositoryManager,
                                     IEventAggregator eventAggregator,
                                     CategoryNameAndId category,
                                     ParameterData markParameter,
                                     List<DisplayModel<ParameterData>> availableParameters,
                                     List<DisplayModel<NumberingPart<ParameterData>>> sortingParameters,
                                     ISimpleListSelectionProvider<ParameterData> markParameterSelectionProvider,
                                     List<TypeFilterByParameterData> typeFilters)
        {
            _docH = docH;
            RepositoryManager = repositoryManager;
            Category = category;
            _markParameter = markParameter;
            AvailableParameters = availableParameters;
            SortingParameters = sortingParameters;
            _markParameterSelectionProvider = markParameterSelectionProvider;
            TypeFilters = typeFilters;
            eventAggregator.GetEvent<RepositoryItemSelectedEvent>().Subscribe(LoadSelectedConfiguration);
        }

        public RepositoryManager<SBSortMarkConfiguration> RepositoryManager { get; }
        public CategoryNameAndId Category { get; }
        public List<DisplayModel<ParameterData>> AvailableParameters { get; }
        public List<DisplayModel<NumberingPart<ParameterData>>> SortingParameters { get; }
        public List<TypeFilterByParameterData> TypeFilters { get; }
        public ObservableCollection<NumberingPart<ParameterData>> Parts { get; } = new ObservableCollection<NumberingPart<ParameterData>>();
        public DisplayModel<NumberingPart<ParameterData>> SelectedSortingParameter { get; set; }
        public NumberingPart<ParameterData> SelectedPart { get; set; }
        public SBSortMarkConfiguration CurrentConfig { get; private set; }

        public ParameterData MarkParameter
        {
            get => _markParameter;
            set => SetProperty(ref _markParameter, value);
        }

        public string ConfigurationName
        {
            get => _configurationName;
            set => SetProperty(ref _configurationName, value);
        }

        public void AddPart()
        {
            if (SelectedSortingParameter != null)
                Parts.Add(SelectedSortingParameter.Value);
        }

        public void RemovePart()
        {
            Parts.Remove(SelectedPart);
        }

        public void ChangeMarkParameter()
        {
            MarkParameter = _markParameterSelectionProvider.Provide() ?? MarkParameter;
        }

        /// <summary>
        /// Saves the configuration under its name, in place of one saved under the same name.
        /// </summary>
        public void SaveConfiguration()
        {
            var configuration = BuildConfiguration();
            if (string.IsNullOrWhiteSpace(configuration.Name))
                return;
            var saved = RepositoryManager.Items.FirstOrDefault(c => c.Name == configuration.Name);
            if (saved != null)
                RepositoryManager.Delete(saved);
            RepositoryManager.Add(configuration);
        }

        public void DeleteConfiguration()
        {
            if (RepositoryManager.SelectedItem != null)
                RepositoryManager.Delete(RepositoryManager.SelectedItem);
        }

        /// <summary>
        /// Takes the configuration, when it has parts and a mark parameter, and closes with true.
        /// </summary>
        public void Ok()
        {
            var configuration = BuildConfiguration();
            if (configuration.Parts.Count == 0 || configuration.MarkParameter == null)
                return;
            CurrentConfig = configuration;
            CloseView(true);
        }

        private SBSortMarkConfiguration BuildConfiguration()
        {
            return new SBSortMarkConfiguration
            {
                Name = ConfigurationName,
                MarkParameter = MarkParameter.ParameterGUID.IsByConfigParam() ? RepositoryManager.SelectedItem?.MarkParameter : MarkParameter,
                Parts = Parts.ToList()
            };
        }

        private void LoadSelectedConfiguration()
        {
            var configuration = RepositoryManager.SelectedItem;
            if (configuration == null)
                return;
            ConfigurationName = configuration.Name;
            Parts.Clear();
            foreach (var part in configuration.Parts)
                Parts.Add(part);
        }
    }
}
