/*
 * Disposes the objects tracked by an IDisposableRange_0_9 and collects every disposal failure
 * instead of stopping at the first one. Both paths dispose transient scopes first, then the
 * sub-stacks popped from Disposables_0_13, then user-defined disposables (async before sync on the
 * async path). Each single disposal returns its exception as a value, and the collected exceptions
 * become one AggregateException. The plain sync entry points don't dispose inline: they throw
 * SyncDisposalTriggeredException carrying the asynchronous work.
 */
namespace MrMeeseeks.DIE
{ 
    using System.Collections.Concurrent;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Threading.Tasks.Sources;


    internal static class DisposeUtility_0_0
    {
        /// <summary>
        /// Always throws. DisposeAsync_0_3 starts and runs synchronously up to its first pending
        /// await, and its task travels inside the thrown exception for the caller to await.
        /// </summary>
        internal static void Dispose_0_1(IDisposableRange_0_9 disposableRange_0_22)
        {
            throw new SyncDisposalTriggeredException(DisposeAsync_0_3(disposableRange_0_22).AsTask());
        }

        /// <summary>
        /// Synchronous path: transient scopes count only if they implement IDisposable, and
        /// user-defined async disposables are not touched here.
        /// </summary>
        internal static void DisposeSyncOnly_0_2(IDisposableRange_0_9 disposableRange_0_22)
        {
            // ToArray forces the whole lazy chain to run, so every object is disposed before any
            // exception is thrown. Successful disposals yield null and are filtered out before the
            // cast.
            var disposalAggregateException = AggregateExceptionRoutine_0_7(
                disposableRange_0_22.TransientScopes_0_12.SelectMany(transientScopeObj =>
                        transientScopeObj is IDisposable transientScopeDisposable
                            ? new []{ DisposeSingular_0_4(transientScopeDisposable) }
                            : Array.Empty<Exception>())
                    .Where(exc => exc != null)
                    .Cast<Exception>()
                    .Concat(DisposeChunks())
                    .Concat(disposableRange_0_22.UserDefinedSyncDisposables_0_14.SelectMany(disposable =>
                        new []{ DisposeSingular_0_4(disposable) })
                        .Where(exc => exc != null).Cast<Exception>())
                    .ToArray());

            // Thrown only when at least one disposal failed, because AggregateExceptionRoutine_0_7
            // returns null for an empty sequence.
            if(disposalAggregateException is not null)
                throw disposalAggregateException;
            return;
            
            // Iterator, so chunks are popped only while the outer chain is being enumerated, after
            // the transient scopes.
            IEnumerable<Exception> DisposeChunks()
            {
                // A null sub-stack ends the loop just like an empty stack does, and anything still
                // below it stays on the stack.
                while (disposableRange_0_22.Disposables_0_13.TryPop(out var subDisposal)
                        && subDisposal is not null)
                {
                    foreach (var exception in DisposeChunk_0_16(disposableRange_0_22, subDisposal))
                        yield return exception;
                }
            }
        }

        /// <summary>
        /// Awaits every disposal in sequence, then throws one AggregateException if any of them
        /// failed.
        /// </summary>
        internal static async ValueTask DisposeAsync_0_3(IDisposableRange_0_9 disposableRange_0_22)
        {
            var disposalAggregateException = await AggregateExceptionRoutineAsync_0_8(DisposeAll());
            if(disposalAggregateException is not null)
                throw disposalAggregateException;
            
            return;
            
            // Transient scopes here count only if they implement IAsyncDisposable, the reverse of
            // the sync-only path.
            async IAsyncEnumerable<Exception> DisposeAll()
            {
                foreach (var transientScopeObj in disposableRange_0_22.TransientScopes_0_12)
                {
                    if (transientScopeObj is IAsyncDisposable transientScopeDisposable)
                    {
                        var transientScopeException = await DisposeSingularAsync_0_5(transientScopeDisposable);
                        if (transientScopeException is not null)
                            yield return transientScopeException;
                    }
                }

                // Sub-stacks pop in LIFO order, so the most recently pushed chunk is disposed
                // first.
                while (disposableRange_0_22.Disposables_0_13.TryPop(out var subDisposal)
                       && subDisposal is not null)
                {
                    await foreach (var exception in DisposeChunkAsync_0_17(disposableRange_0_22, subDisposal))
                        yield return exception;
                }

                foreach (var asyncDisposable in disposableRange_0_22.UserDefinedAsyncDisposables_0_15)
                {
                    var asyncException = await DisposeSingularAsync_0_5(asyncDisposable);
                    if (asyncException is not null)
                        yield return asyncException;
                }

                foreach (var disposable in disposableRange_0_22.UserDefinedSyncDisposables_0_14)
                {
                    var syncException = DisposeSingular_0_4(disposable);
                    if (syncException is not null)
                        yield return syncException;
                }
            }
        }

        /// <summary>
        /// Disposes one sub-stack synchronously, newest entry first, yielding each failure as it
        /// occurs.
        /// </summary>
        static IEnumerable<Exception> DisposeChunk_0_16(IDisposableRange_0_9 disposableElement_0_23, ConcurrentStack<object> disposables)
        {
            while (disposables.TryPop(out var disposableObj)
                   && disposableObj is not null)
            {
                var disposable = disposableObj;     // A valid local variable https://github.com/dotnet/csharplang/discussions/6512
                // An object that passes both checks is disposed twice, async first and then sync.
                // The async disposal is blocked on through DisposeSingularAsyncSynced_0_6.
                if (disposableElement_0_23.ShouldBeDisposedAsync_0_11(disposable)
                        && disposable is IAsyncDisposable asyncDisposable)
                {
                    var exception = DisposeSingularAsyncSynced_0_6(asyncDisposable);
                    if (exception is not null)
                        yield return exception;
                }

                if (disposableElement_0_23.ShouldBeDisposed_0_10(disposable)
                        && disposable is IDisposable disposableOfDisposable)
                {
                    var exception = DisposeSingular_0_4(disposableOfDisposable);
                    if (exception is not null)
                        yield return exception;
                }
            }
        }

        /// <summary>
        /// Async twin of DisposeChunk_0_16 that awaits async disposals instead of spinning on them.
        /// </summary>
        static async IAsyncEnumerable<Exception> DisposeChunkAsync_0_17(IDisposableRange_0_9 disposableElement_0_28, ConcurrentStack<object> disposables)
        {
            // Forces the rest of the iterator to run as a continuation, so no disposal happens
            // synchronously inside the first MoveNextAsync call.
            await Task.Yield();
            while (disposables.TryPop(out var disposableObj)
                   && disposableObj is not null)
            {
                var disposable = disposableObj;     // A valid local variable https://github.com/dotnet/csharplang/discussions/6512
                if (disposableElement_0_28.ShouldBeDisposedAsync_0_11(disposable)
                        && disposable is IAsyncDisposable asyncDisposable)
                {
                    var exception = await DisposeSingularAsync_0_5(asyncDisposable);
                    if (exception is not null)
                        yield return exception;
                }

                if (disposableElement_0_28.ShouldBeDisposed_0_10(disposable)
                        && disposable is IDisposable disposableOfDisposable)
                {
                    var exception = DisposeSingular_0_4(disposableOfDisposable);
                    if (exception is not null)
                        yield return exception;
                }
            }
        }
        
        /// <summary>
        /// Never returns despite its return type. It throws with both the original exception and
        /// the async cleanup task, so the caller can await that cleanup.
        /// </summary>
        internal static Exception DisposeExceptionHandling_0_18(
            IDisposableRange_0_9 disposableElement_0_33,
            Exception exception,
            ConcurrentStack<object> subDisposal,
            List<object>? transientScopeDisposal = null)
            => throw new SyncDisposalTriggeredException(
                DisposeExceptionHandlingAsync_0_20(
                    disposableElement_0_33, 
                    exception, 
                    subDisposal, 
                    transientScopeDisposal),
                exception);

        /// <summary>
        /// Used when disposal must stay synchronous: only IDisposable transient scopes are
        /// disposed, then the sub-stack.
        /// </summary>
        internal static Exception? DisposeExceptionHandlingSyncOnly_0_19(
            IDisposableRange_0_9 disposableElement_0_34,
            Exception exception,
            ConcurrentStack<object> subDisposal,
            List<object>? transientScopeDisposal = null)
        {
            // The original exception is always first, so the aggregate never has zero inner
            // exceptions; a null transientScopeDisposal contributes nothing.
            var disposalAggregateException = AggregateExceptionRoutine_0_7(
                new []{ exception }
                    .Concat(transientScopeDisposal?.SelectMany(transientScopeObj =>
                        transientScopeObj is IDisposable transientScopeDisposable
                            ? new []{ DisposeSingular_0_4(transientScopeDisposable) }
                            : Array.Empty<Exception?>())
                        .Where(exc => exc != null).Cast<Exception>() ?? Array.Empty<Exception>())
                    .Concat(DisposeChunk_0_16(disposableElement_0_34, subDisposal)));

            return disposalAggregateException ?? exception;
        }

        /// <summary>
        /// Async cleanup after a failed resolution: disposes the given transient scopes and
        /// sub-stack, then reports the original exception together with any disposal failures.
        /// </summary>
        internal static async Task<Exception?> DisposeExceptionHandlingAsync_0_20(
            IDisposableRange_0_9 disposableElement_0_35,
            Exception exception,
            ConcurrentStack<object> subDisposal,
            List<object>? transientScopeDisposal = null)
        {
            var disposalAggregateException = await AggregateExceptionRoutineAsync_0_8(CollectExceptions());
            
            // Count 1 means only the original exception was collected, so it is returned
            // unwrapped. Count 2 or more (for example, one scope failed to dispose) returns the
            // aggregate.
            return disposalAggregateException?.InnerExceptions.Count > 1 ? disposalAggregateException : exception;

            async IAsyncEnumerable<Exception> CollectExceptions()
            {
                yield return exception;

                if (transientScopeDisposal is not null)
                {
                    foreach (var transientScopeObj in transientScopeDisposal)
                    {
                        if (transientScopeObj is IAsyncDisposable transientScopeDisposable)
                        {
                            var transientScopeException = await DisposeSingularAsync_0_5(transientScopeDisposable);
                            if (transientScopeException is not null)
                                yield return transientScopeException;
                        }
                    }
                }

                await foreach (var chunkException in DisposeChunkAsync_0_17(disposableElement_0_35, subDisposal))
                    yield return chunkException;
            }
        }

        /// <summary>
        /// Turns a throwing Dispose into a return value so one failure doesn't stop disposal of the
        /// remaining objects.
        /// </summary>
        static Exception? DisposeSingular_0_4(IDisposable disposable)
        {
            try
            {
                disposable.Dispose();
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }
        
        /// <summary>
        /// Same contract as DisposeSingular_0_4: null on success, otherwise the caught exception.
        /// </summary>
        static async ValueTask<Exception?> DisposeSingularAsync_0_5(IAsyncDisposable disposable)
        {
            try
            {
                await disposable.DisposeAsync();
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Blocks the calling thread until the async disposal finishes. Exceptions thrown before
        /// the ValueTask is returned are caught below.
        /// </summary>
        private static Exception? DisposeSingularAsyncSynced_0_6(IAsyncDisposable disposable)
        {
            try
            {
                var dispose = disposable.DisposeAsync();
                // Busy-waits with SpinWait backoff until the ValueTask reports completion.
                SpinWait.SpinUntil(() => dispose.IsCompleted);
                // A canceled ValueTask is completed but not faulted, so it yields null. A faulted
                // one yields the task's AggregateException wrapping the fault.
                if(dispose.IsFaulted)
                    return dispose.AsTask().Exception;
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// AggregateException enumerates the sequence in its constructor, which is what drives lazy
        /// callers' disposals. A count of zero becomes null.
        /// </summary>
        static AggregateException? AggregateExceptionRoutine_0_7(IEnumerable<Exception> exceptions)
        {
            var disposalAggregateException = new AggregateException(exceptions);
            return disposalAggregateException.InnerExceptions.Count > 0 ? disposalAggregateException : null;
        }
        
        /// <summary>
        /// Drains the async sequence completely before deciding, so every disposal runs even after
        /// earlier failures.
        /// </summary>
        static async Task<AggregateException?> AggregateExceptionRoutineAsync_0_8(IAsyncEnumerable<Exception> exceptions)
        {
            var aggregate = new List<Exception>();
            await foreach (var exception in exceptions)
                aggregate.Add(exception);

            if(aggregate.Count > 0)
                return new AggregateException(aggregate);
            
            return null;
        }

        /// <summary>
        /// Completes awaitDisposalSource_0_38 once disposal has been requested (disposed_0_36
        /// non-zero) and no resolutions are counted as still running.
        /// </summary>
        internal static void ReleaseDisposeAsync_0_21(ref int disposed_0_36, ref int resolutionCounter_0_37, TaskCompletionSource<int> awaitDisposalSource_0_38)
        {
            // Returns early, for example with disposed 0 (not yet requested) or a counter of 1 (a
            // resolution still in progress).
            if (disposed_0_36 == 0
                    || resolutionCounter_0_37 > 0)
                return;
            
            // Only the caller that moves the flag to 2 sets the result. With disposed at 1,
            // Exchange returns 1 and SetResult runs; a second call gets 2 back and skips it, so
            // SetResult never runs twice.
            if(Interlocked.Exchange(ref disposed_0_36, 2) != 2)
                awaitDisposalSource_0_38.SetResult(0); // Cancel - I know. However, there is a small race condition I can accept signaling that disposal is done too early. 
        }
    }
}
