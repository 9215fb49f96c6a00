// Stand-in for NanoByte.Common (not served): starting a process from a ProcessStartInfo, and turning a
// ProcessStartInfo into one that asks Windows for administrator rights (the "runas" verb).
using System.Diagnostics;

namespace NanoByte.Common;

public static class ProcessUtils
{
    public static Process? Start(this ProcessStartInfo startInfo) => Process.Start(startInfo);

    public static ProcessStartInfo AsAdmin(this ProcessStartInfo startInfo)
    {
        startInfo.Verb = "runas";
        startInfo.UseShellExecute = true;
        return startInfo;
    }
}
