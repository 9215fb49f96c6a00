using System.Windows;
using System.Windows.Markup;

[assembly: ThemeInfo(ResourceDictionaryLocation.SourceAssembly, ResourceDictionaryLocation.None)]
[assembly: XmlnsDefinition(DeepL.Views.Helper.ThemesXmlnsDefinition.XmlnsName, DeepL.Views.Helper.ThemesXmlnsDefinition.AssemblyClr)]

namespace DeepL.Views.Speech;

class AssemblyInfo
{
}
