using System.ComponentModel;
using System.Windows;
using BrinoLor.HelpWindow.ToolTipModlessWindow;
using BrinoLor.Wpf.Preload;

// ReSharper disable All

namespace BrinoLor.CommonControls.LoadFamilies;

/// <summary>
/// Логика взаимодействия для LoadFamiliesWindow.xaml
/// </summary>
public partial class LoadFamiliesWindow : HelpWindowBase
{
    public LoadFamiliesWindow()
    {
        // Kept before InitializeComponent, so it has run before the XAML is parsed.
        Preloader.Load();

        InitializeComponent();
    }
}

/// <summary>
/// One item with two exclusive choices, local or web load: both may be false, never both true.
/// </summary>
public class SelectItemModel<T> : INotifyPropertyChanged
{
    #region private fields

    private T _item;

    private bool _isSelectedLoad;

    private bool _isSelectedWebLoad;

    #endregion

    #region public properties

    public bool IsSelectedLoad
    {
        get { return _isSelectedLoad; }

        set
        {
            // Setting true clears the web flag; setting false leaves it alone.
            if (value)
            {
                _isSelectedLoad = value;
                _isSelectedWebLoad = false;
            }
            else
            {
                _isSelectedLoad = value;
            }

            // Both names are raised because setting true can change the other flag too.
            OnPropertyChanged("IsSelectedLoad");
            OnPropertyChanged("IsSelectedWebLoad");
        }
    }

    public bool IsSelectedWebLoad
    {
        get { return _isSelectedWebLoad; }

        set
        {
            if (value)
            {
                _isSelectedLoad = false;
                _isSelectedWebLoad = value;
            }
            else
            {
                _isSelectedWebLoad = value;
            }

            OnPropertyChanged("IsSelectedLoad");
            OnPropertyChanged("IsSelectedWebLoad");
        }
    }

    public T Item
    {
        get { return _item; }
        set { _item = value; }
    }

    #endregion

    #region ctor

    public SelectItemModel()
    {
    }

    public SelectItemModel(T item, bool isSelectedLoad, bool isSelectedWebLoad)
    {
        // With both arguments true, the web flag is set last and wins.
        IsSelectedLoad = isSelectedLoad;
        IsSelectedWebLoad = isSelectedWebLoad;
        Item = item;
    }

    #endregion

    #region Implementation of INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion

    public void OnPropertyChanged(string name)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
