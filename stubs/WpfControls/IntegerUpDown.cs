// Stand-in for Ac.WpfControls, an outside WPF control library served nowhere: only the class
// that the add-in's preloader creates.
namespace Ac.WpfControls;

public class IntegerUpDown
{
}
