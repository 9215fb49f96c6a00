// Stand-in for ZeroInstall.Client (not served): the operations the installer code asks of the 0install host
// program (desktop integration, update, selection, the start info to run the program).
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using ZeroInstall.Model;
using ZeroInstall.Model.Selection;

namespace ZeroInstall.Client;

public interface IZeroInstallClient
{
    ISet<string> GetIntegration(FeedUri uri, bool machineWide = false);

    Task IntegrateAsync(FeedUri uri, IEnumerable<string>? add = null, IEnumerable<string>? remove = null, bool machineWide = false);

    void Remove(FeedUri uri);

    Task<bool> UpdateAsync(FeedUri uri);

    Task<Selections> SelectAsync(FeedUri uri, bool noNetwork, bool refresh);

    ProcessStartInfo GetRunStartInfo(FeedUri uri, bool noNetwork, bool refresh);
}
