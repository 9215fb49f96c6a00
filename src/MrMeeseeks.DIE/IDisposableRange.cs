/*
 * Declares disposal bookkeeping an implementer exposes: an object array, a stack of concurrent
 * stacks, concurrent bags of sync and async disposables, and two per-object checks.
 */
using System.Collections.Concurrent;

namespace MrMeeseeks.DIE;

internal interface IDisposableRange_0_9
{
    internal object[] TransientScopes_0_12 { get; }
    internal ConcurrentStack<ConcurrentStack<object>> Disposables_0_13 { get; }
    internal ConcurrentBag<IDisposable> UserDefinedSyncDisposables_0_14 { get; }
    internal bool ShouldBeDisposed_0_10(object disposable);
    internal ConcurrentBag<IAsyncDisposable> UserDefinedAsyncDisposables_0_15 { get; }
    internal bool ShouldBeDisposedAsync_0_11(object disposable);
}
