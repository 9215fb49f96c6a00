using System.Windows.Markup;

[assembly:XmlnsPrefix("http://schemas.example/desktop/features", "ft")]
[assembly:XmlnsPrefix("http://schemas.example/desktop/win", "win")]

namespace DeepL.Views.FeaturesModal;

internal class AssemblyInfo
{
}
