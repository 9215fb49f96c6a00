using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace DeepL.Views.Preferences;

internal class AssemblyInfo
{
}
