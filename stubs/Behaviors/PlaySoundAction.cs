// Stand-in for Microsoft.Xaml.Behaviors.Wpf, which NuGet here does not serve: only the class
// that the add-in's preloader creates.
namespace Microsoft.Xaml.Behaviors.Media;

public class PlaySoundAction
{
}
