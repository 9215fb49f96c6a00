namespace DeepL.Views.Helper;

/// <summary>The XAML namespace under which the view assemblies publish the theme types.</summary>
public static class ThemesXmlnsDefinition
{
    public const string XmlnsName = "http://schemas.example/desktop/themes";

    public const string AssemblyClr = "DeepL.Views.Ui.Themes";
}
