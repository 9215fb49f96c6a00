using System.Runtime.CompilerServices;

namespace DeepL.Utilities.Program;

class AssemblyInfo
{ }
