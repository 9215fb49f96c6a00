using System.Windows.Markup;

[assembly: XmlnsDefinition("http://app.example/application", "DeepL.Views.Write")]
// For XAML Namespace.
[assembly: System.Windows.Markup.XmlnsDefinition("http://app.example/write", "DeepL.Views.Write")]

namespace DeepL.Views.Write;

internal class AssemblyInfo
{
}
