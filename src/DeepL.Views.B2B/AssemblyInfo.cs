using System.Windows;
using System.Windows.Markup;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
[assembly: XmlnsPrefix("https://www.deepl.com/add-in", "*dpl")]

namespace DeepL.Views.B2B
{
    internal class AssemblyInfo
    {
    }
}
