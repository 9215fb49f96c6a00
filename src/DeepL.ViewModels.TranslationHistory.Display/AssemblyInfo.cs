using System.Runtime.CompilerServices;

namespace DeepL.ViewModels.TranslationHistory.Display {

  class AssemblyInfo {
  }
}
