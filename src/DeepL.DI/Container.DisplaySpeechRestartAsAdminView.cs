/*
 * Lazily builds and caches one instance each of two speech display views, three browser-extension
 * blacklists and a close-application handler, with one getter per type. Each getter checks its
 * cache field, takes that type's own lock and checks again, so concurrent first calls create a
 * single instance. Once the instance is stored, the lock field is cleared and later calls return
 * the cached value without waiting. During a build the shared resolution counter is raised, and
 * the call's dispose collector and tracked objects go into the container's disposal stores; on
 * failure they go to DisposeUtility_0_0 instead.
 */
using DeepL.Models.Blacklist;
using DeepL.ViewModels.Speech.Display;
using MrMeeseeks.DIE;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace DeepL.DI
{
    internal sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27, IAsyncDisposable, IDisposable
    {
        /// <summary>
        /// Returns the single cached DisplaySpeechRestartAsAdminView, building it on first use from
        /// two factory delegates and the current active window. The delegates are stored in the
        /// view and not invoked here, so each later call of them creates a fresh view model or
        /// window and registers that object's disposables at that time.
        /// </summary>
        Views.Speech.DisplaySpeechRestartAsAdminView GetContainerInstanceDisplaySpeechRestartAsAdminView_506_0()
        {
            // Per-call collections for disposables created during this resolution. On success they
            // are handed to the container's disposal stores, and on failure to the exception
            // helper.
            List<object> resolutionTransientTrackingDisposableObjects_506_0 = new List<object>();
            var resolutionRootDisposeCollector_506_0 = new ConcurrentStack<object>();
            // Fast path: once the field is set it is returned without touching the lock. This is
            // why the field is written only after the instance is fully built and registered.
            if (_containerInstanceFieldDisplaySpeechRestartAsAdminView_1_484 != null) return _containerInstanceFieldDisplaySpeechRestartAsAdminView_1_484;
            // The lock is copied to a local so the same object is waited on and released even if
            // another thread sets the field to null in between. A null lock means creation already
            // finished, so the ?. call skips waiting and the second check below returns the cached
            // instance.
            var containerInstanceLock_1_485 = _containerInstanceLock_1_485;
            // With a non-null lock, only one thread at a time runs the creation block below.
            containerInstanceLock_1_485?.Wait();
            try
            {
                // Second check under the lock: a thread that waited while another one built the
                // instance returns that instance here, and the outer finally still releases the
                // lock.
                if (_containerInstanceFieldDisplaySpeechRestartAsAdminView_1_484 != null) return _containerInstanceFieldDisplaySpeechRestartAsAdminView_1_484;
                // This check sits before the counter is raised and outside the inner try, so this
                // throw needs no decrement and does not go through the dispose-exception helper.
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Speech.DisplaySpeechRestartAsAdminView"" instance anymore.");
                try
                {
                    // Counts this resolution as in progress. The matching decrement in the finally
                    // runs on success and failure alike, and the counter is then passed with
                    // _disposed_1_0 to ReleaseDisposeAsync_0_21.
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // Factory that the view calls with a culture to get a new
                    // ISpeechRestartAsAdminViewModel. It repeats the getter's bookkeeping with its
                    // own collector and tracking list, but has no cache or lock, so each call
                    // yields a separate instance.
                    Func<CultureInfo, DeepL.ViewModels.Speech.ISpeechRestartAsAdminViewModel> func_584_0 = (cultureInfo_584_0) =>
                    {
                        List<object> resolutionTransientTrackingDisposableObjects_584_0 = new List<object>();
                        var resolutionRootDisposeCollector_584_0 = new ConcurrentStack<object>();
                        // Checked on every invocation, because the delegate can be called long
                        // after the getter returned, including after the container was disposed.
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Speech.ISpeechRestartAsAdminViewModel"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // The create method receives the per-call collector and list so that
                            // the objects it builds that need disposal can be recorded in them.
                            DeepL.ViewModels.Speech.ISpeechRestartAsAdminViewModel localReturnValue = CreateISpeechRestartAsAdminViewModel_635_3(cultureInfo_584_0, resolutionRootDisposeCollector_584_0, resolutionTransientTrackingDisposableObjects_584_0);
                            // This second check catches disposal that happened while the object
                            // was being built. The throw lands in the catch below, so whatever was
                            // collected goes to the exception helper instead of the container
                            // stores.
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Speech.ISpeechRestartAsAdminViewModel"" instance anymore.");
                            // The whole per-call collector is pushed as one entry on the
                            // container's disposal stack.
                            _disposal_1_5.Push(resolutionRootDisposeCollector_584_0);
                            // The shared transient store is written only while
                            // transientScopeDisposalLock_1_24 is held. The release sits in a
                            // finally so that a throwing AddRange cannot leave the lock held.
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_584_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            // Handed back to the caller as a new object; nothing stores it in a
                            // container field.
                            return localReturnValue;
                        }
                        catch (Exception e_584_0)
                        {
                            // The helper gets the container, the exception and both per-call
                            // collections, and returns the exception object that is thrown here.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_584_0, resolutionRootDisposeCollector_584_0, resolutionTransientTrackingDisposableObjects_584_0);
                        }
                        finally
                        {
                            // The decrement comes first, so ReleaseDisposeAsync_0_21 sees the
                            // updated counter together with the disposed flag and
                            // releaseDisposeAsync_1_22.
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Factory that turns a view model into a new SpeechRestartAsAdminWindow. It
                    // uses the same per-call tracking and disposed checks as the view-model
                    // factory above, and again does no caching.
                    Func<DeepL.ViewModels.Speech.ISpeechRestartAsAdminViewModel, Views.Speech.SpeechRestartAsAdminWindow> func_585_0 = (iSpeechRestartAsAdminViewModel_585_0) =>
                    {
                        List<object> resolutionTransientTrackingDisposableObjects_585_0 = new List<object>();
                        var resolutionRootDisposeCollector_585_0 = new ConcurrentStack<object>();
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Speech.SpeechRestartAsAdminWindow"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            Views.Speech.SpeechRestartAsAdminWindow localReturnValue = CreateSpeechRestartAsAdminWindow_636_3(iSpeechRestartAsAdminViewModel_585_0, resolutionRootDisposeCollector_585_0, resolutionTransientTrackingDisposableObjects_585_0);
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Speech.SpeechRestartAsAdminWindow"" instance anymore.");
                            _disposal_1_5.Push(resolutionRootDisposeCollector_585_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_585_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue;
                        }
                        catch (Exception e_585_0)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_585_0, resolutionRootDisposeCollector_585_0, resolutionTransientTrackingDisposableObjects_585_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The active-window dependency is resolved through its own container getter
                    // while this type's lock is held, and is passed unchanged to the view
                    // constructor.
                    Views.MainWindow.CurrentActiveWindow transientVariableDependencyValueTypeCurrentActiveWindow_121_0 = GetContainerInstanceCurrentActiveWindow_121_0();
                    // The constructor receives the two factories and the window object in that
                    // order; nothing in this method calls the factories.
                    Views.Speech.DisplaySpeechRestartAsAdminView localReturnValue = new Views.Speech.DisplaySpeechRestartAsAdminView(func_584_0, func_585_0, transientVariableDependencyValueTypeCurrentActiveWindow_121_0);
                    // If the container was disposed while the view was being constructed, this
                    // throw goes to the catch below, so the field stays null and the view is not
                    // cached.
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Speech.DisplaySpeechRestartAsAdminView"" instance anymore.");
                    // Registration happens before the field is set, so a caller taking the fast
                    // path never sees an instance whose disposables are not yet recorded.
                    _disposal_1_5.Push(resolutionRootDisposeCollector_506_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_506_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Publishing the instance is the last step in the try. Any earlier failure
                    // leaves the field null and the lock in place, so the next call tries again.
                    _containerInstanceFieldDisplaySpeechRestartAsAdminView_1_484 = localReturnValue;
                }
                catch (Exception e_506_0)
                {
                    // On failure, neither the view nor anything recorded so far reaches the cache.
                    // The exception returned by the helper propagates to the caller, and the outer
                    // finally releases the lock.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_506_0, resolutionRootDisposeCollector_506_0, resolutionTransientTrackingDisposableObjects_506_0);
                }
                finally
                {
                    // Paired with the increment at the start of the inner try; it runs whether
                    // construction succeeded or failed.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released even on the early return at the second check or on an exception, so
                // other waiting callers can proceed.
                containerInstanceLock_1_485?.Release();
            }
            // Reached only after a successful build, because the early return and any exception
            // skip it. Clearing the lock makes later calls bypass it entirely, while after a
            // first-call failure the lock stays so a retry is still serialized.
            _containerInstanceLock_1_485 = null;
            // Returns the instance stored in the try, which is the same object that every later
            // call gets.
            return _containerInstanceFieldDisplaySpeechRestartAsAdminView_1_484;
        }
        /// <summary>
        /// Same caching, locking and disposal flow as the restart view getter, here for
        /// DisplaySpeechInstallView, with _containerInstanceLock_1_487 guarding
        /// _containerInstanceFieldDisplaySpeechInstallView_1_486.
        /// </summary>
        Views.Speech.DisplaySpeechInstallView GetContainerInstanceDisplaySpeechInstallView_507_0()
        {
            List<object> resolutionTransientTrackingDisposableObjects_507_0 = new List<object>();
            var resolutionRootDisposeCollector_507_0 = new ConcurrentStack<object>();
            if (_containerInstanceFieldDisplaySpeechInstallView_1_486 != null) return _containerInstanceFieldDisplaySpeechInstallView_1_486;
            var containerInstanceLock_1_487 = _containerInstanceLock_1_487;
            containerInstanceLock_1_487?.Wait();
            try
            {
                if (_containerInstanceFieldDisplaySpeechInstallView_1_486 != null) return _containerInstanceFieldDisplaySpeechInstallView_1_486;
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Speech.DisplaySpeechInstallView"" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // Two-argument factory: the caller supplies a culture and a
                    // SpeechInstallViewMode, and each call builds a new ISpeechInstallViewModel.
                    Func<CultureInfo, SpeechInstallViewMode, DeepL.ViewModels.Speech.ISpeechInstallViewModel> func_586_0 = (cultureInfo_586_0, speechInstallViewMode_586_1) =>
                    {
                        List<object> resolutionTransientTrackingDisposableObjects_586_0 = new List<object>();
                        var resolutionRootDisposeCollector_586_0 = new ConcurrentStack<object>();
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Speech.ISpeechInstallViewModel"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // The create method takes the mode before the culture, the reverse of
                            // the delegate's parameter order.
                            DeepL.ViewModels.Speech.ISpeechInstallViewModel localReturnValue = CreateISpeechInstallViewModel_637_4(speechInstallViewMode_586_1, cultureInfo_586_0, resolutionRootDisposeCollector_586_0, resolutionTransientTrackingDisposableObjects_586_0);
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Speech.ISpeechInstallViewModel"" instance anymore.");
                            _disposal_1_5.Push(resolutionRootDisposeCollector_586_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_586_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue;
                        }
                        catch (Exception e_586_0)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_586_0, resolutionRootDisposeCollector_586_0, resolutionTransientTrackingDisposableObjects_586_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Builds a new SpeechInstallWindow for the given install view model on each
                    // call, and registers it the same way as the view-model factory.
                    Func<DeepL.ViewModels.Speech.ISpeechInstallViewModel, Views.Speech.SpeechInstallWindow> func_587_0 = (iSpeechInstallViewModel_587_0) =>
                    {
                        List<object> resolutionTransientTrackingDisposableObjects_587_0 = new List<object>();
                        var resolutionRootDisposeCollector_587_0 = new ConcurrentStack<object>();
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Speech.SpeechInstallWindow"" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            Views.Speech.SpeechInstallWindow localReturnValue = CreateSpeechInstallWindow_638_3(iSpeechInstallViewModel_587_0, resolutionRootDisposeCollector_587_0, resolutionTransientTrackingDisposableObjects_587_0);
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Speech.SpeechInstallWindow"" instance anymore.");
                            _disposal_1_5.Push(resolutionRootDisposeCollector_587_0);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_587_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue;
                        }
                        catch (Exception e_587_0)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_587_0, resolutionRootDisposeCollector_587_0, resolutionTransientTrackingDisposableObjects_587_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Resolved through the same active-window getter that the restart view uses,
                    // and passed as the view's third constructor argument.
                    Views.MainWindow.CurrentActiveWindow transientVariableDependencyValueTypeCurrentActiveWindow_121_0 = GetContainerInstanceCurrentActiveWindow_121_0();
                    Views.Speech.DisplaySpeechInstallView localReturnValue = new Views.Speech.DisplaySpeechInstallView(func_586_0, func_587_0, transientVariableDependencyValueTypeCurrentActiveWindow_121_0);
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Speech.DisplaySpeechInstallView"" instance anymore.");
                    _disposal_1_5.Push(resolutionRootDisposeCollector_507_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_507_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Cached only after the disposed check and registration, as in the restart
                    // view getter.
                    _containerInstanceFieldDisplaySpeechInstallView_1_486 = localReturnValue;
                }
                catch (Exception e_507_0)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_507_0, resolutionRootDisposeCollector_507_0, resolutionTransientTrackingDisposableObjects_507_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_487?.Release();
            }
            // Cleared only after a successful first build; from then on, calls return at the first
            // null check.
            _containerInstanceLock_1_487 = null;
            return _containerInstanceFieldDisplaySpeechInstallView_1_486;
        }
        /// <summary>
        /// Lazily creates the single EdgeExtensionBlacklist around the Edge extension detector,
        /// with its own lock _containerInstanceLock_1_489 and cache field
        /// _containerInstanceFieldEdgeExtensionBlacklist_1_488.
        /// </summary>
        EdgeExtensionBlacklist GetContainerInstanceEdgeExtensionBlacklist_511_0()
        {
            List<object> resolutionTransientTrackingDisposableObjects_511_0 = new List<object>();
            var resolutionRootDisposeCollector_511_0 = new ConcurrentStack<object>();
            if (_containerInstanceFieldEdgeExtensionBlacklist_1_488 != null) return _containerInstanceFieldEdgeExtensionBlacklist_1_488;
            var containerInstanceLock_1_489 = _containerInstanceLock_1_489;
            containerInstanceLock_1_489?.Wait();
            try
            {
                if (_containerInstanceFieldEdgeExtensionBlacklist_1_488 != null) return _containerInstanceFieldEdgeExtensionBlacklist_1_488;
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Blacklist.EdgeExtensionBlacklist"" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The detector is resolved inside the counted region and under this getter's
                    // lock. If its getter throws, the catch below handles it and nothing is
                    // cached.
                    EdgeExtensionBlacklist localReturnValue = new EdgeExtensionBlacklist(GetContainerInstanceEdgeExtensionDetector_589_0());
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Blacklist.EdgeExtensionBlacklist"" instance anymore.");
                    _disposal_1_5.Push(resolutionRootDisposeCollector_511_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_511_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Set after the disposed check and registration, so only a blacklist built
                    // while the container was still live is cached.
                    _containerInstanceFieldEdgeExtensionBlacklist_1_488 = localReturnValue;
                }
                catch (Exception e_511_0)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_511_0, resolutionRootDisposeCollector_511_0, resolutionTransientTrackingDisposableObjects_511_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_489?.Release();
            }
            // From here on, the fast path at the top is the only path taken.
            _containerInstanceLock_1_489 = null;
            return _containerInstanceFieldEdgeExtensionBlacklist_1_488;
        }
        /// <summary>
        /// Firefox counterpart of the Edge blacklist getter, built from the Firefox extension
        /// detector and guarded by _containerInstanceLock_1_491.
        /// </summary>
        FirefoxExtensionBlacklist GetContainerInstanceFirefoxExtensionBlacklist_512_0()
        {
            List<object> resolutionTransientTrackingDisposableObjects_512_0 = new List<object>();
            var resolutionRootDisposeCollector_512_0 = new ConcurrentStack<object>();
            if (_containerInstanceFieldFirefoxExtensionBlacklist_1_490 != null) return _containerInstanceFieldFirefoxExtensionBlacklist_1_490;
            var containerInstanceLock_1_491 = _containerInstanceLock_1_491;
            containerInstanceLock_1_491?.Wait();
            try
            {
                if (_containerInstanceFieldFirefoxExtensionBlacklist_1_490 != null) return _containerInstanceFieldFirefoxExtensionBlacklist_1_490;
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Blacklist.FirefoxExtensionBlacklist"" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The detector is resolved through its own getter. A failure there ends in the
                    // catch and leaves the field null for a retry.
                    FirefoxExtensionBlacklist localReturnValue = new FirefoxExtensionBlacklist(GetContainerInstanceFirefoxExtensionDetector_590_0());
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Blacklist.FirefoxExtensionBlacklist"" instance anymore.");
                    _disposal_1_5.Push(resolutionRootDisposeCollector_512_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_512_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldFirefoxExtensionBlacklist_1_490 = localReturnValue;
                }
                catch (Exception e_512_0)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_512_0, resolutionRootDisposeCollector_512_0, resolutionTransientTrackingDisposableObjects_512_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_491?.Release();
            }
            _containerInstanceLock_1_491 = null;
            return _containerInstanceFieldFirefoxExtensionBlacklist_1_490;
        }
        /// <summary>
        /// Chrome counterpart, built from the Chrome extension detector, with
        /// _containerInstanceLock_1_493 and cache field
        /// _containerInstanceFieldChromeExtensionBlacklist_1_492.
        /// </summary>
        ChromeExtensionBlacklist GetContainerInstanceChromeExtensionBlacklist_513_0()
        {
            List<object> resolutionTransientTrackingDisposableObjects_513_0 = new List<object>();
            var resolutionRootDisposeCollector_513_0 = new ConcurrentStack<object>();
            if (_containerInstanceFieldChromeExtensionBlacklist_1_492 != null) return _containerInstanceFieldChromeExtensionBlacklist_1_492;
            var containerInstanceLock_1_493 = _containerInstanceLock_1_493;
            containerInstanceLock_1_493?.Wait();
            try
            {
                if (_containerInstanceFieldChromeExtensionBlacklist_1_492 != null) return _containerInstanceFieldChromeExtensionBlacklist_1_492;
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Blacklist.ChromeExtensionBlacklist"" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // Construction and the disposed check that follows both run between the
                    // resolution counter's increment and decrement.
                    ChromeExtensionBlacklist localReturnValue = new ChromeExtensionBlacklist(GetContainerInstanceChromeExtensionDetector_591_0());
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Blacklist.ChromeExtensionBlacklist"" instance anymore.");
                    _disposal_1_5.Push(resolutionRootDisposeCollector_513_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_513_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldChromeExtensionBlacklist_1_492 = localReturnValue;
                }
                catch (Exception e_513_0)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_513_0, resolutionRootDisposeCollector_513_0, resolutionTransientTrackingDisposableObjects_513_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_493?.Release();
            }
            _containerInstanceLock_1_493 = null;
            return _containerInstanceFieldChromeExtensionBlacklist_1_492;
        }
        /// <summary>
        /// Lazily creates the single CloseApplicationHandler from the general preferences handling
        /// object returned by its getter, using the same double-checked lock and disposal flow as
        /// the getters above.
        /// </summary>
        Models.Close.CloseApplicationHandler GetContainerInstanceCloseApplicationHandler_514_0()
        {
            List<object> resolutionTransientTrackingDisposableObjects_514_0 = new List<object>();
            var resolutionRootDisposeCollector_514_0 = new ConcurrentStack<object>();
            if (_containerInstanceFieldCloseApplicationHandler_1_494 != null) return _containerInstanceFieldCloseApplicationHandler_1_494;
            var containerInstanceLock_1_495 = _containerInstanceLock_1_495;
            containerInstanceLock_1_495?.Wait();
            try
            {
                if (_containerInstanceFieldCloseApplicationHandler_1_494 != null) return _containerInstanceFieldCloseApplicationHandler_1_494;
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Close.CloseApplicationHandler"" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The preferences dependency comes from its own getter while
                    // _containerInstanceLock_1_495 is held. Concurrent first calls therefore
                    // produce a single handler, and this path requests the dependency only once.
                    Models.Close.CloseApplicationHandler localReturnValue = new Models.Close.CloseApplicationHandler(GetContainerInstanceGeneralPreferencesHandling_592_0());
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Close.CloseApplicationHandler"" instance anymore.");
                    _disposal_1_5.Push(resolutionRootDisposeCollector_514_0);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(resolutionTransientTrackingDisposableObjects_514_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldCloseApplicationHandler_1_494 = localReturnValue;
                }
                catch (Exception e_514_0)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_514_0, resolutionRootDisposeCollector_514_0, resolutionTransientTrackingDisposableObjects_514_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_495?.Release();
            }
            // Cleared after the handler is cached. A failed first attempt keeps the lock, so the
            // next attempt is again serialized.
            _containerInstanceLock_1_495 = null;
            return _containerInstanceFieldCloseApplicationHandler_1_494;
        }
    }
}
