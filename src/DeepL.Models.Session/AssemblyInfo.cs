using System.Runtime.CompilerServices;

namespace DeepL.Models.Session;
#pragma warning disable MEN001
internal class AssemblyInfo {
    public AssemblyInfo() {
    }
}
