// Stand-in for ZeroInstall.Client (not served). No 0install host program is present: the program counts as
// not integrated through 0install (no access points), integrating and removing do nothing, no update is ever
// found, selecting fails with an IOException, and "run" starts the current executable again.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using ZeroInstall.Model;
using ZeroInstall.Model.Selection;

namespace ZeroInstall.Client;

public sealed class ZeroInstallClient : IZeroInstallClient
{
    private ZeroInstallClient()
    {
    }

    public static IZeroInstallClient Detect { get; } = new ZeroInstallClient();

    public ISet<string> GetIntegration(FeedUri uri, bool machineWide = false) => new HashSet<string>();

    public Task IntegrateAsync(FeedUri uri, IEnumerable<string>? add = null, IEnumerable<string>? remove = null, bool machineWide = false)
        => Task.CompletedTask;

    public void Remove(FeedUri uri)
    {
    }

    public Task<bool> UpdateAsync(FeedUri uri) => Task.FromResult(false);

    public Task<Selections> SelectAsync(FeedUri uri, bool noNetwork, bool refresh)
        => Task.FromException<Selections>(new IOException($"0install is not available to select an implementation of {uri}."));

    public ProcessStartInfo GetRunStartInfo(FeedUri uri, bool noNetwork, bool refresh)
        => new(Environment.ProcessPath ?? throw new IOException("The path of the running program is unknown."));
}
