using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "DeepL.Views.Close")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml", "DeepL.Views.Close")]

namespace DeepL.Views.Close;

// This file exists as .NET Core does not generate AssemblyInfo.cs but this file is needed so that we can generate XmlnsDefinitions
internal class AssemblyInfo;
