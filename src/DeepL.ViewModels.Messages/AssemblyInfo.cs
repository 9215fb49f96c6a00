using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DeepL.Views")]

namespace DeepL.ViewModels.Messages;

internal class AssemblyInfo;
