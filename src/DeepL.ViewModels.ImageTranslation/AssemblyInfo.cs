using DeepL.Utilities.DI;

namespace DeepL.ViewModels.ImageTranslation;

[AssemblyPartAttribute("ViewModels.MainWindow")]
internal class AssemblyInfo;
