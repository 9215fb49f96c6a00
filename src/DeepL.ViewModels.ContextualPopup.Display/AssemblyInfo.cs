namespace DeepL.ViewModels.ContextualPopup.Display;

internal class AssemblyInfo;
