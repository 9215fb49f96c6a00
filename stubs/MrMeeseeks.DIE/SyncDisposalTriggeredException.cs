// Stand-in for MrMeeseeks.DIE (not served): thrown when a synchronous Dispose meets an asynchronous disposal;
// it carries the task of that disposal.
using System;
using System.Threading.Tasks;

namespace MrMeeseeks.DIE;

public sealed class SyncDisposalTriggeredException : Exception
{
    public SyncDisposalTriggeredException(Task disposal)
        : base("A synchronous Dispose triggered an asynchronous disposal.") => Disposal = disposal;

    public SyncDisposalTriggeredException(Task disposal, Exception innerException)
        : base("A synchronous Dispose triggered an asynchronous disposal.", innerException) => Disposal = disposal;

    public Task Disposal { get; }
}
