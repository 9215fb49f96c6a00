using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("TranslatorWin.Test")]

namespace DeepL.Models.FeatureUsageHistory
{
    internal class AssemblyInfo
    {
    }
}
