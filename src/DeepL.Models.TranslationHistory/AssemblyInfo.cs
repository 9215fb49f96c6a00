using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("LibTranslationHistory")]
[assembly: InternalsVisibleTo("ModelsTranslationHistoryTests")]
[assembly: InternalsVisibleTo("Persistence.TranslationHistoryTests")]

namespace DeepL.Models.TranslationHistory;

class AssemblyInfo;
