using System.Runtime.CompilerServices;

#if !RELEASE
[assembly: InternalsVisibleTo("Models.Core.Voice.Test")]
[assembly: InternalsVisibleTo("Models.Core.Voice.TestUtils")]
[assembly: InternalsVisibleTo("DeepL.Voice.Unofficial")]
#endif

namespace DeepL.Models.Voice;

class AssemblyInfo;
