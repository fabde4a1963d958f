namespace BrinoLor.Wpf.Styles;

public interface IThemeResources
{
}

public enum ThemeType
{
    Light,
    Dark
}

public class CommonTheme : IThemeResources
{
}

public class LightTheme : IThemeResources
{
}

public class DarkTheme : IThemeResources
{
}
