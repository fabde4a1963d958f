using System.IO;
using System.Xml.Serialization;
using BrinoLor.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using BrinoLor.Repository.Repositories.Interfaces;
using BrinoLor.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using BrinoLor.Revit.SmartBrowser;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;
using Prism.Events;

namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration
{
    /// <summary>
    /// A saved way to sort and mark a category's family types: the parameter that takes the mark
    /// and the mark's parts in order.
    /// </summary>
    public class SBSortMarkConfiguration
    {
        public string Name { get; set; }
        public ParameterData MarkParameter { get; set; }
        public List<NumberingPart<ParameterData>> Parts { get; set; } = new List<NumberingPart<ParameterData>>();

        /// <summary>
        /// The configurations saved for the category; none saved gives an empty list.
        /// </summary>
        public static Task<List<SBSortMarkConfiguration>> GetAllConfigurations(string categoryKey)
        {
            return Task.FromResult(new SortMarkConfigurationRepository(categoryKey).Load());
        }

        /// <summary>
        /// The category's saved configurations, to pick from, add to and delete from. For the
        /// "by configuration" mark parameter only those with a mark parameter of their own are
        /// listed.
        /// </summary>
        public static RepositoryManager<SBSortMarkConfiguration> ConstructRepositoryManager(string categoryKey, IEventAggregator eventAggregator, ParameterData markParameter)
        {
            bool byConfiguration = markParameter?.ParameterGUID.IsByConfigParam() == true;
            return new RepositoryManager<SBSortMarkConfiguration>(new SortMarkConfigurationRepository(categoryKey),
                                                                  eventAggregator,
                                                                  c => !byConfiguration || c.MarkParameter != null);
        }
    }

    /// <summary>
    /// The configurations of one category, in one XML file in this add-in's data folder.
    /// </summary>
    public class SortMarkConfigurationRepository : IRepository<List<SBSortMarkConfiguration>>
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<SBSortMarkConfiguration>));
        private readonly string _path;

        public SortMarkConfigurationRepository(string categoryKey)
        {
            _path = Path.Combine(SBGlobalConstants.AddInDataFolder, "SortMarkConfigurations", categoryKey + ".xml");
        }

        public List<SBSortMarkConfiguration> Load()
        {
            if (!File.Exists(_path))
                return new List<SBSortMarkConfiguration>();
            using (var stream = File.OpenRead(_path))
                return (List<SBSortMarkConfiguration>)Serializer.Deserialize(stream);
        }

        public void Save(List<SBSortMarkConfiguration> configurations)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            using (var stream = File.Create(_path))
                Serializer.Serialize(stream, configurations);
        }
    }
}
