/*
 * Resolves four objects that are built once per container and then cached in a field: a
 * progress-dialog launcher, a statistics sender, a statistics sender that writes to file, and a
 * read-only developer-options proxy. Each getter follows the same path: a field check with no
 * lock, then a per-instance lock with a second check, and a disposed check. It then fetches
 * dependencies through other container getters, checks for disposal once more, and registers what
 * must be disposed before it publishes the field. Some dependencies are passed on as delegates or
 * a Lazy, which build new objects on each call and follow the same disposal bookkeeping
 * themselves. All paths share the disposed flag, the resolution counter, the container disposal
 * stack and the transient list with its lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using MrMeeseeks.DIE;

namespace DeepL.DI
{
    internal sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27
    {
        /// <summary>
        /// Returns the cached DisplayProgressDialog and builds it on first use. For example, if two
        /// threads call at once, both miss the check at 16. One takes the lock and builds the
        /// dialog. The other waits, then hits the second check at 21 and returns the same instance.
        /// </summary>
        private DeepL.Views.Dialogs.DisplayProgressDialog GetContainerInstanceDisplayProgressDialog_345_0()
        {
            // Per-call bookkeeping. The list collects transients for the shared transient list,
            // and the stack collects objects this build must dispose. Both go to the catch helper
            // if construction fails.
            List<object> transientTrackingList_345_0 = new List<object>();
            ConcurrentStack<object> localDisposalStack_345_0 = new ConcurrentStack<object>();
            // Fast path with no lock. Once the field is set, later calls return it without
            // touching the lock or the disposed flag.
            if (_containerInstanceFieldDisplayProgressDialog_1_348 != null) return _containerInstanceFieldDisplayProgressDialog_1_348;
            // The lock field is copied to a local because a successful build sets the field to
            // null. The null-conditional Wait and Release then skip locking entirely.
            var containerInstanceLock_1_349 = _containerInstanceLock_1_349;
            containerInstanceLock_1_349?.Wait();
            try
            {
                // Second check under the lock, so a thread that waited while another built the
                // instance returns it here instead of building a second one. Returning here still
                // releases the lock in the finally, but it skips the nulling at 99.
                if (_containerInstanceFieldDisplayProgressDialog_1_348 != null) return _containerInstanceFieldDisplayProgressDialog_1_348;
                // Refuses to build once the container is disposed. This throw is outside the inner
                // try, so the resolution counter is never raised for it.
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Dialogs.DisplayProgressDialog"" instance anymore.");
                try
                {
                    // Marks a resolution as in progress. The finally at 90 lowers it again and
                    // passes the counter to ReleaseDisposeAsync_0_21, so increments and decrements
                    // stay paired even when construction throws.
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The dialog receives a factory instead of a dialog. Each call builds a new
                    // ProgressDialog from a window, a string, an action and a flag. The factory
                    // runs whenever DisplayProgressDialog invokes it, possibly long after this
                    // getter returned, so it repeats the disposed check and counter bookkeeping at
                    // call time.
                    Func<System.Windows.Window, string, Action, bool, DeepL.Views.Dialogs.ProgressDialog> func_435_0 = (System.Windows.Window window_435_0,
                        string string_435_1,
                        System.Action action_435_2,
                        bool boolean_435_3) =>
                    {
                        // Fresh collections for each invocation, so the objects made for one
                        // ProgressDialog are registered or cleaned up independently of every other
                        // invocation.
                        List<object> transientTrackingList_435_0 = new List<object>();
                        ConcurrentStack<object> localDisposalStack_435_0 = new ConcurrentStack<object>();
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Dialogs.ProgressDialog"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // The creation method takes the lambda's arguments in a different
                            // order (string, flag, action, window), followed by the two
                            // collections. Keep this mapping in step if either signature changes.
                            DeepL.Views.Dialogs.ProgressDialog _1 = CreateProgressDialog_479_6(
                                string_435_1,
                                boolean_435_3,
                                action_435_2,
                                window_435_0,
                                localDisposalStack_435_0,
                                transientTrackingList_435_0);
                            // Checked again after construction. If the container was disposed
                            // while the dialog was being built, this throw goes to the catch,
                            // which hands the filled stack and list to the cleanup helper instead
                            // of registering them.
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Dialogs.ProgressDialog"" instance anymore.");
                            // The whole local stack is pushed as one unit onto the container's
                            // disposal stack, and only after construction and the disposed check
                            // both succeeded.
                            _disposal_1_5.Push(localDisposalStack_435_0);
                            // The shared transient list is appended under its own lock because
                            // resolutions on other threads may append at the same moment. The
                            // release sits in a finally, so a failing AddRange cannot leave the
                            // lock held.
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientTrackingList_435_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return _1;
                        }
                        catch (Exception exception)
                        {
                            // Any failure, including the disposed checks, is passed with this
                            // invocation's stack and list to
                            // DisposeExceptionHandlingSyncOnly_0_19. The exception it returns is
                            // what the caller of the factory sees.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_435_0, transientTrackingList_435_0);
                        }
                        finally
                        {
                            // Runs for success and failure alike, so a factory call never leaves
                            // the counter raised.
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The window holder comes from its own container-wide getter, so on the first
                    // call it may be built here as a side effect.
                    DeepL.Views.MainWindow.CurrentActiveWindow _2 = GetContainerInstanceCurrentActiveWindow_121_0();
                    // The dialog is built only from the factory and the window holder. Nothing is
                    // pushed onto the local stack in this getter, so the stack registered at 72 is
                    // empty.
                    DeepL.Views.Dialogs.DisplayProgressDialog _3 = new DeepL.Views.Dialogs.DisplayProgressDialog(
                        func_435_0,
                        _2);
                    // Last disposed check before anything is registered or published. If disposal
                    // began during construction, the new instance is dropped through the catch
                    // instead of being cached.
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Dialogs.DisplayProgressDialog"" instance anymore.");
                    _disposal_1_5.Push(localDisposalStack_345_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientTrackingList_345_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is assigned as the last step in the try, so the lock-free check at
                    // 16 can only see an instance whose bookkeeping is already registered.
                    _containerInstanceFieldDisplayProgressDialog_1_348 = _3;
                }
                catch (Exception exception)
                {
                    // On failure the field stays null and the lock is kept, so a later call locks
                    // again and retries the build.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_345_0, transientTrackingList_345_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released only if a lock was taken. A caller that read a null lock field skipped
                // Wait and must skip Release too.
                containerInstanceLock_1_349?.Release();
            }
            ;
            // Reached only after a successful build, because both early returns and every throw
            // leave before this line. For example, the first call builds and nulls the lock, and
            // the second call returns at 16 without locking.
            _containerInstanceLock_1_349 = null;
            return _containerInstanceFieldDisplayProgressDialog_1_348;
        }
        /// <summary>
        /// Returns the cached StatisticSender and builds it, together with a new gRPC client
        /// context, on first use. The locking, disposed checks and publishing order match the
        /// dialog getter.
        /// </summary>
        private DeepL.Rpc.Statistics.StatisticSender GetContainerInstanceStatisticSender_348_0()
        {
            List<object> transientTrackingList_348_0 = new List<object>();
            ConcurrentStack<object> localDisposalStack_348_0 = new ConcurrentStack<object>();
            // The sender's many dependencies are fetched only on the slow path below, never once
            // the field is set.
            if (_containerInstanceFieldStatisticSender_1_350 != null) return _containerInstanceFieldStatisticSender_1_350;
            var containerInstanceLock_1_351 = _containerInstanceLock_1_351;
            containerInstanceLock_1_351?.Wait();
            try
            {
                if (_containerInstanceFieldStatisticSender_1_350 != null) return _containerInstanceFieldStatisticSender_1_350;
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Statistics.StatisticSender"" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // These five dependencies come from container-wide getters in this order. An
                    // exception from any of them lands in the catch at 336 and leaves the field
                    // unset.
                    DeepL.ViewModels.Routing.RouteConfiguration _1 = GetContainerInstanceRouteConfiguration_206_0();
                    DeepL.Rpc.Statistics.SentStatisticManager _2 = GetContainerInstanceSentStatisticManager_437_0();
                    DeepL.Rpc.Statistics.WindowsStatisticConverter _3 = GetContainerInstanceWindowsStatisticConverter_438_0();
                    DeepL.Models.Statistics.MultiStatisticEnricher _4 = GetContainerInstanceMultiStatisticEnricher_439_0();
                    DeepL.Rpc.Statistics.Resilience.PushStatisticRetryPolicy _5 = GetContainerInstancePushStatisticRetryPolicy_440_0();
                    // Buffer factory. Each call builds a new IStatisticBuffer for the receiver it
                    // is given, with its own collections and disposed checks made at call time.
                    Func<DeepL.Rpc.Statistics.Resilience.IStatisticBufferReceiver, DeepL.Rpc.Statistics.Resilience.IStatisticBuffer> func_441_0 =
                        (DeepL.Rpc.Statistics.Resilience.IStatisticBufferReceiver iStatisticBufferReceiver_441_0) =>
                    {
                        List<object> transientTrackingList_441_0 = new List<object>();
                        ConcurrentStack<object> localDisposalStack_441_0 = new ConcurrentStack<object>();
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Statistics.Resilience.IStatisticBuffer"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            DeepL.Rpc.Statistics.Resilience.IStatisticBuffer _5_1 = CreateIStatisticBuffer_481_3(
                                iStatisticBufferReceiver_441_0,
                                localDisposalStack_441_0,
                                transientTrackingList_441_0);
                            // If the container is disposed by now, the catch sends this buffer's
                            // stack and list to the cleanup helper instead of registering them.
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Statistics.Resilience.IStatisticBuffer"" instance anymore.");
                            _disposal_1_5.Push(localDisposalStack_441_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientTrackingList_441_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return _5_1;
                        }
                        catch (Exception exception)
                        {
                            // The helper receives only this call's collections. Buffers built by
                            // earlier successful calls stay registered on the container.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_441_0, transientTrackingList_441_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The date source is fetched right away, while the metadata provider below is
                    // wrapped in a Lazy and built only when its Value is first read.
                    DeepL.Utilities.DateDateTimeSource _6 = GetContainerInstanceDateDateTimeSource_116_0();
                    // A Lazy created with only a factory uses ExecutionAndPublication mode. The
                    // factory runs at most once under concurrent access, and if it throws, that
                    // exception is cached and rethrown on every later Value read. This includes an
                    // ObjectDisposedException from the check inside.
                    Lazy<DeepL.Rpc.IMetadataProvider> lazy_450_0 = new Lazy<DeepL.Rpc.IMetadataProvider>(() =>
                    {
                        List<object> transientTrackingList_450_0 = new List<object>();
                        ConcurrentStack<object> localDisposalStack_450_0 = new ConcurrentStack<object>();
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.IMetadataProvider"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // Only the bookkeeping collections are passed, because the provider
                            // needs no arguments from the caller.
                            DeepL.Rpc.IMetadataProvider _6_1 = CreateIMetadataProvider_261_2(
                                localDisposalStack_450_0,
                                transientTrackingList_450_0);
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.IMetadataProvider"" instance anymore.");
                            _disposal_1_5.Push(localDisposalStack_450_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientTrackingList_450_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return _6_1;
                        }
                        catch (Exception exception)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_450_0, transientTrackingList_450_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    }
                    ); 
                    // Interceptor factory that builds one new GrpcLoggingInterceptor per call for
                    // the severity passed in.
                    Func<DeepL.Utilities.Logging.Severity, DeepL.Rpc.Interceptors.GrpcLoggingInterceptor> func_451_0 = (DeepL.Utilities.Logging.Severity severity_483_0) =>
                    {
                        List<object> transientTrackingList_483_0 = new List<object>();
                        ConcurrentStack<object> localDisposalStack_483_0 = new ConcurrentStack<object>();
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            DeepL.Rpc.Interceptors.GrpcLoggingInterceptor _6_2 = CreateGrpcLoggingInterceptor_312_3(
                                severity_483_0,
                                localDisposalStack_483_0,
                                transientTrackingList_483_0);
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor"" instance anymore.");
                            _disposal_1_5.Push(localDisposalStack_483_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientTrackingList_483_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return _6_2;
                        }
                        catch (Exception exception)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_483_0, transientTrackingList_483_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Channel URL provider factory that builds one new provider per call for the
                    // IUrl passed in.
                    Func<DeepL.Utilities.Url.IUrl, DeepL.Rpc.Channel.IChannelUrlProvider> func_452_0 = (DeepL.Utilities.Url.IUrl iUrl_484_0) =>
                    {
                        List<object> transientTrackingList_484_0 = new List<object>();
                        ConcurrentStack<object> localDisposalStack_484_0 = new ConcurrentStack<object>();
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Channel.IChannelUrlProvider"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            DeepL.Rpc.Channel.IChannelUrlProvider _6_3 = CreateIChannelUrlProvider_313_3(
                                iUrl_484_0,
                                localDisposalStack_484_0,
                                transientTrackingList_484_0);
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Channel.IChannelUrlProvider"" instance anymore.");
                            _disposal_1_5.Push(localDisposalStack_484_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientTrackingList_484_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return _6_3;
                        }
                        catch (Exception exception)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_484_0, transientTrackingList_484_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Observer factory. The lambda receives provider, time span and severity, but
                    // the creation method takes them in reverse order (severity, time span,
                    // provider). Keep this mapping in step if either signature changes.
                    Func<DeepL.Rpc.Channel.IChannelUrlProvider, System.TimeSpan, DeepL.Utilities.Logging.Severity, DeepL.Rpc.Channel.IChannelObserver> func_453_0 = (DeepL.Rpc.Channel.IChannelUrlProvider iChannelUrlProvider_485_0,
                        System.TimeSpan timeSpan_485_1,
                        DeepL.Utilities.Logging.Severity severity_485_2) =>
                    {
                        List<object> transientTrackingList_485_0 = new List<object>();
                        ConcurrentStack<object> localDisposalStack_485_0 = new ConcurrentStack<object>();
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Channel.IChannelObserver"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            DeepL.Rpc.Channel.IChannelObserver _6_4 = CreateIChannelObserver_314_5(
                                severity_485_2,
                                timeSpan_485_1,
                                iChannelUrlProvider_485_0,
                                localDisposalStack_485_0,
                                transientTrackingList_485_0);
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Channel.IChannelObserver"" instance anymore.");
                            _disposal_1_5.Push(localDisposalStack_485_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientTrackingList_485_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return _6_4;
                        }
                        catch (Exception exception)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_485_0, transientTrackingList_485_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The logger and the URL logging filter come from container-wide getters and
                    // are passed to the context as they are.
                    DeepL.Utilities.Logging.Logger logger29_462_3 = GetContainerInstanceLogger_34_0();
                    DeepL.Utilities.Logging.UrlLoggingFilter _7 = GetContainerInstanceUrlLoggingFilter_38_0();
                    // The client context bundles the date source, the lazy metadata provider, the
                    // three factories, the logger and the filter. It is created with new here and
                    // only handed to the StatisticSender, never stored in a field of its own.
                    DeepL.Rpc.IGrpcClientBaseContext _8 = new DeepL.Rpc.GrpcClientBaseContext(
                        _6,
                        lazy_450_0,
                        func_451_0,
                        func_452_0,
                        func_453_0,
                        logger29_462_3,
                        _7);
                    // Argument order matters: the five fetched dependencies first, then the buffer
                    // factory, then the client context.
                    DeepL.Rpc.Statistics.StatisticSender _9 = new DeepL.Rpc.Statistics.StatisticSender(
                        _1,
                        _2,
                        _3,
                        _4,
                        _5,
                        func_441_0,
                        _8);
                    // Unlike the dialog, the sender goes onto the local stack. It is registered
                    // for disposal at 322, or handed to the cleanup helper if the disposed check
                    // at 321 throws.
                    localDisposalStack_348_0.Push(_9);
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Statistics.StatisticSender"" instance anymore.");
                    _disposal_1_5.Push(localDisposalStack_348_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientTrackingList_348_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldStatisticSender_1_350 = _9;
                }
                catch (Exception exception)
                {
                    // The sender was already pushed onto the local stack, so on this path it goes
                    // to the helper along with that stack.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_348_0, transientTrackingList_348_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_351?.Release();
            }
            ;
            // Clearing the lock only after success makes later calls lock-free, while a failed
            // build keeps the lock for the retry.
            _containerInstanceLock_1_351 = null;
            return _containerInstanceFieldStatisticSender_1_350;
        }
        /// <summary>
        /// Returns the cached StatisticSenderToFile. It is built with a single constructor
        /// argument, and its other dependencies are set as properties.
        /// </summary>
        private DeepL.Rpc.Statistics.StatisticSenderToFile GetContainerInstanceStatisticSenderToFile_349_0()
        {
            List<object> transientTrackingList_349_0 = new List<object>();
            ConcurrentStack<object> localDisposalStack_349_0 = new ConcurrentStack<object>();
            if (_containerInstanceFieldStatisticSenderToFile_1_352 != null) return _containerInstanceFieldStatisticSenderToFile_1_352;
            var containerInstanceLock_1_353 = _containerInstanceLock_1_353;
            containerInstanceLock_1_353?.Wait();
            try
            {
                if (_containerInstanceFieldStatisticSenderToFile_1_352 != null) return _containerInstanceFieldStatisticSenderToFile_1_352;
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Statistics.StatisticSenderToFile"" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // All six dependencies come from container-wide getters before construction.
                    // The logger, sent-statistic manager, enricher and converter getters are the
                    // same ones the StatisticSender getter calls.
                    DeepL.Utilities.UiTest.UiTestManager _1 = GetContainerInstanceUiTestManager_97_0();
                    DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner _3 = GetContainerInstanceAppIndependentSchedulersOwner_46_0();
                    DeepL.Utilities.Logging.Logger _4 = GetContainerInstanceLogger_34_0();
                    DeepL.Rpc.Statistics.SentStatisticManager _5 = GetContainerInstanceSentStatisticManager_437_0();
                    DeepL.Models.Statistics.MultiStatisticEnricher _6 = GetContainerInstanceMultiStatisticEnricher_439_0();
                    DeepL.Rpc.Statistics.WindowsStatisticConverter _7 = GetContainerInstanceWindowsStatisticConverter_438_0();
                    // Only the UI-test manager goes through the constructor. The scheduler owner,
                    // logger, listener, enricher and converter are assigned by the object
                    // initializer, which runs after the constructor returns, so the constructor
                    // itself cannot use them.
                    DeepL.Rpc.Statistics.StatisticSenderToFile _2 = new DeepL.Rpc.Statistics.StatisticSenderToFile(
                        _1)
                    {
                        HaveBackgroundScheduler = _3,
                        Logger = _4,
                        SentStatisticListener = _5,
                        MultiStatisticsEnricher = _6,
                        WindowsStatisticConverter = _7
                    };
                    // Pushed for disposal only after every property is set. If a property
                    // assignment throws, the variable is never assigned and the object never
                    // reaches the stack.
                    localDisposalStack_349_0.Push(_2);
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Statistics.StatisticSenderToFile"" instance anymore.");
                    _disposal_1_5.Push(localDisposalStack_349_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientTrackingList_349_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Published last, as in the other getters, so the fast path at 356 never
                    // returns a sender whose properties are still unset.
                    _containerInstanceFieldStatisticSenderToFile_1_352 = _2;
                }
                catch (Exception exception)
                {
                    // On failure the field stays null and the lock stays in place, so the next
                    // call rebuilds from scratch.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_349_0, transientTrackingList_349_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_353?.Release();
            }
            ;
            // Only a successful build reaches this line and removes the lock.
            _containerInstanceLock_1_353 = null;
            return _containerInstanceFieldStatisticSenderToFile_1_352;
        }
        /// <summary>
        /// Returns the cached ReadDeveloperOptionsProxy, which wraps the developer options
        /// instance. Nothing is pushed onto the local stack here, so this getter does not register
        /// the proxy for disposal.
        /// </summary>
        private DeepL.ViewModels.OptionsHandling.ReadDeveloperOptionsProxy GetContainerInstanceReadDeveloperOptionsProxy_350_0()
        {
            List<object> transientTrackingList_350_0 = new List<object>();
            ConcurrentStack<object> localDisposalStack_350_0 = new ConcurrentStack<object>();
            if (_containerInstanceFieldReadDeveloperOptionsProxy_1_354 != null) return _containerInstanceFieldReadDeveloperOptionsProxy_1_354;
            var containerInstanceLock_1_355 = _containerInstanceLock_1_355;
            containerInstanceLock_1_355?.Wait();
            try
            {
                if (_containerInstanceFieldReadDeveloperOptionsProxy_1_354 != null) return _containerInstanceFieldReadDeveloperOptionsProxy_1_354;
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.OptionsHandling.ReadDeveloperOptionsProxy"" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The developer options come from their own getter, called inside the
                    // constructor argument. If that getter throws, the proxy is never created and
                    // the field stays null.
                    DeepL.ViewModels.OptionsHandling.ReadDeveloperOptionsProxy _1 = new DeepL.ViewModels.OptionsHandling.ReadDeveloperOptionsProxy(
                        GetContainerInstanceDeveloperOptions_66_0());
                    // A disposed container at this point discards the new proxy through the catch
                    // instead of caching it.
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.OptionsHandling.ReadDeveloperOptionsProxy"" instance anymore.");
                    _disposal_1_5.Push(localDisposalStack_350_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientTrackingList_350_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Assigned after the bookkeeping so the check at 417 never sees a
                    // half-registered instance.
                    _containerInstanceFieldReadDeveloperOptionsProxy_1_354 = _1;
                }
                catch (Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposalStack_350_0, transientTrackingList_350_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released only when the local copy of the lock was non-null, matching the
                // conditional Wait at 419.
                containerInstanceLock_1_355?.Release();
            }
            ;
            // After this, every call returns from the check at 417 without locking.
            _containerInstanceLock_1_355 = null;
            return _containerInstanceFieldReadDeveloperOptionsProxy_1_354;
        }
    }
}
