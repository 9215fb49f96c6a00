using System.Runtime.CompilerServices;

namespace DeepL.Views.MiniDeepL.QuickTranslate;

class AssemblyInfo
{
}
