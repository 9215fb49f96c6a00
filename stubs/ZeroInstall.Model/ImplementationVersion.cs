// Stand-in for ZeroInstall.Model (not served): the version of an implementation (a release) of a feed.
using System;

namespace ZeroInstall.Model;

public sealed class ImplementationVersion
{
    private readonly Version version;

    public ImplementationVersion(Version version)
    {
        this.version = version;
    }

    public override string ToString() => version.ToString();
}
