/*
 * Wraps a family-library type so a list can bind to it, exposing the type's name, family name and
 * family path as read-only values and an IsSelected flag whose changes are announced through
 * SetProperty.
 */
using BrinoLor.Wpf.Extensions.Base;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;

namespace BrinoLor.SmartBrowser.UI.ViewModels.Browser.HelperViewModels
{
    public class oTypeSelectionViewModel : BindableBase
    {
        private oType _type;
        public oType Type
        {
            get => _type;
        }
        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                SetProperty(ref _isSelected, value);
            }
        }
        public string Name
        {
            get => _type?.Name;
        }
        public string FamilyName
        {
            // The ?. short-circuits the whole chain, so a null wrapped type yields null instead of
            // reading Family.
            get => _type?.Family.FamilyName;
        }
        public string FamilyPath
        {
            get => _type?.Family.Path;
        }

        public oTypeSelectionViewModel(oType type)
        {
            _type = type;
        }
    }
}
