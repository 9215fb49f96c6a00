using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Test.Base")]
[assembly: InternalsVisibleTo("Test.DocTrans")]
[assembly: InternalsVisibleTo("Test.Views")]

namespace DeepL.Views.DocTrans;

internal class AssemblyInfo;
