using BrinoLor.Repository.Repositories.Interfaces;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;

namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering
{
    /// <summary>
    /// Renumbers the elements of a library and saves the library through its repository.
    /// </summary>
    public interface ILibraryElementsNumbererAsync
    {
        Task<bool> RenumberLibraryElements(IRepository<Families> libRepository, Families lib);
    }
}
