using System.Runtime.CompilerServices;

namespace DeepL.ViewModels.Localization;

internal class AssemblyInfo;
