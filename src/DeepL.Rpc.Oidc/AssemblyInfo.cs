using DeepL.Utilities.Constants;
using System.Runtime.CompilerServices;

[assembly:
    InternalsVisibleTo(AppConstants.ApiTestsAssemblyName + ", PublicKey=" + AppConstants.PublicKeyAssemblyMockedMonkey)]

namespace DeepL.Rpc.Oidc;

public class AssemblyInfo
{
}
