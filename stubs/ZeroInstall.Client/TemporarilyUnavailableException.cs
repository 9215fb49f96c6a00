// Stand-in for ZeroInstall.Client (not served): thrown when the 0install host program is busy and the call
// may be tried again later.
using System;

namespace ZeroInstall.Client;

public sealed class TemporarilyUnavailableException : Exception
{
    public TemporarilyUnavailableException(string message)
        : base(message)
    {
    }
}
