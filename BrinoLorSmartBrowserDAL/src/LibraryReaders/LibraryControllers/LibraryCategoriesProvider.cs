using BrinoLor.SmartBrowser.Models.FamilyLibrary;

namespace BrinoLor.SmartBrowser.DAL.LibraryReaders.LibraryControllers
{
    public interface ILibraryCategoriesProvider
    {
        Task<List<CategoryNameAndId>> CollectCategories(Families lib);
    }

    /// <summary>
    /// The categories of a library's families, each once.
    /// </summary>
    public class LibraryCategoriesProvider : ILibraryCategoriesProvider
    {
        public Task<List<CategoryNameAndId>> CollectCategories(Families lib)
        {
            return Task.FromResult(lib.Family.Select(f => new CategoryNameAndId(f.CategoryName, f.CategoryID)).Distinct().ToList());
        }
    }

    public interface ILibraryParametersProvider
    {
        Task<List<ParameterData>> CollectLibraryParameters(List<oFamily> families);
    }

    /// <summary>
    /// The parameters of the families' types, each once.
    /// </summary>
    public class LibraryParametersProvider : ILibraryParametersProvider
    {
        public Task<List<ParameterData>> CollectLibraryParameters(List<oFamily> families)
        {
            var parameters = new List<ParameterData>();
            foreach (var parameter in families.SelectMany(f => f.Types).SelectMany(t => t.Parameters))
            {
                if (!parameters.Any(p => p.IsSameParameter(parameter)))
                    parameters.Add(parameter);
            }
            return Task.FromResult(parameters);
        }
    }
}
