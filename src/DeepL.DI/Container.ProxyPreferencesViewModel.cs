/*
 * Resolves four preference view models and one ShortcutTextsProvider inside Container's
 * DIE_DefaultTransientScope and caches each in a field once it has been built successfully. Every
 * method follows the same path: a lock-free check of the cache field, a second check under a
 * per-instance lock, a disposed check, construction from container-level instances obtained
 * through Container_214_8, registration of disposables in _disposal_214_5 and in
 * Container_214_8.transientScopeDisposal_1_23, and finally caching. resolutionCounter_214_6 is
 * raised around each construction and lowered in a finally block, followed by a call to
 * DisposeUtility_0_0.ReleaseDisposeAsync_0_21. The three shortcut view models share one
 * ShortcutTextsProvider, which they request while holding their own lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using MrMeeseeks.DIE;
using DeepL.ViewModels.Preferences;
using DeepL.ViewModels.Preferences.Advanced;
using DeepL.ViewModels.Preferences.KeyboardShortcuts;
using DeepL.ViewModels.Helper.Valiation;
#nullable enable
#pragma warning disable

namespace DeepL.DI;
/* ðŸ¦Œ BEGIN DIE AUTO-GENERATED SECTION (DO NOT CHANGE THIS COMMENT!) ðŸ¦Œ */
#region Resolvals

internal sealed partial class Container
{
    private sealed partial class DIE_DefaultTransientScope
    {
        /// <summary>
        /// Passed as the object name of every ObjectDisposedException thrown in this scope, so each
        /// message names the same scope whichever instance was being built.
        /// </summary>
        private const string ScopeName = "DeepL.DI.Container.DIE_DefaultTransientScope";

        /// <summary>
        /// Returns the scope's ProxyPreferencesViewModel, building it on the first successful call.
        /// iPreferencesViewModel_733_0 is only used during that build, to resolve the
        /// not-whitespace validator; once the field is set, later arguments are ignored.
        /// </summary>
        private ProxyPreferencesViewModel GetScopeInstanceProxyPreferencesViewModel_733_1(IPreferencesViewModel iPreferencesViewModel_733_0)
        {
            const string disposedMessage = "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.Advanced.ProxyPreferencesViewModel\" instance anymore.";
            // A second message is needed because the range-validator factory below can throw long
            // after this method has returned, and it reports a different type.
            const string validatorDisposedMessage = "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Helper.Valiation.IntStringRangeValidator\" instance anymore.";
            // disposables collects the new view model so the catch block can hand it on if
            // construction fails after it was created.
            var transientScopeDisposables = new List<object>();
            var disposables = new ConcurrentStack<object>();
            // Fast path: once the field is set, no lock is taken at all.
            if (_scopeInstanceFieldProxyPreferencesViewModel_214_49 is not null)
                return _scopeInstanceFieldProxyPreferencesViewModel_214_49;
            // The lock is copied to a local because the field is set to null after the first
            // successful build. Release then goes to the same object that was waited on. A null
            // lock only comes from a successful build, and in that case the second check below
            // returns the cached instance.
            var scopeInstanceLock_214_50 = _scopeInstanceLock_214_50;
            scopeInstanceLock_214_50?.Wait();
            try
            {
                // Another thread may have finished the build while this one waited on the lock.
                if (_scopeInstanceFieldProxyPreferencesViewModel_214_49 is not null)
                    return _scopeInstanceFieldProxyPreferencesViewModel_214_49;
                // A disposed scope refuses to build, but an instance cached before disposal is
                // still returned by the checks above.
                if (Disposed_214_2)
                    throw new ObjectDisposedException(ScopeName, disposedMessage);
                try
                {
                    // The increment comes before any dependency is resolved, and the decrement in
                    // the finally block runs on success and on failure alike.
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    // These instances come from the container, not the scope, and are not pushed
                    // into this method's disposables.
                    var schedulerOwner = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var proxyHandling = Container_214_8.GetContainerInstanceInstanceProxyHandling_192_0();
                    var notWhitespaceValidator = Container_214_8.GetContainerInstanceStringNotWhitespaceValidator_782_1(iPreferencesViewModel_733_0);
                    // The view model receives this factory instead of a validator. Each call
                    // builds a new IntStringRangeValidator with no caching; for example, two calls
                    // with Tuple(1, 5) give two distinct validators, each with its own disposables
                    // stack pushed into _disposal_214_5. The lambda captures this, so it keeps
                    // following the scope's disposed state.
                    Func<Tuple<int, int>, IntStringRangeValidator> createRangeValidator = range =>
                    {
                        var rangeTransientScopeDisposables = new List<object>();
                        var rangeDisposables = new ConcurrentStack<object>();
                        // Checked on every invocation, because the factory can be called at any
                        // time after the view model exists.
                        if (Disposed_214_2)
                            throw new ObjectDisposedException(ScopeName, validatorDisposedMessage);
                        try
                        {
                            // The lambda keeps its own counter bookkeeping, because it runs
                            // outside the enclosing method's try block.
                            Interlocked.Increment(ref resolutionCounter_214_6);
                            var validator = CreateIntStringRangeValidator_810_3(range, rangeDisposables, rangeTransientScopeDisposables);
                            // Checked again after construction: if disposal started meanwhile, the
                            // throw routes rangeDisposables to the catch handler instead of
                            // _disposal_214_5.
                            if (Disposed_214_2)
                                throw new ObjectDisposedException(ScopeName, validatorDisposedMessage);
                            // The whole stack is pushed as a single entry, so this validator's
                            // disposables are grouped together in _disposal_214_5.
                            _disposal_214_5.Push(rangeDisposables);
                            // The list is shared across scopes through the container and appended
                            // only under this lock. Release sits in a finally block so a failing
                            // AddRange cannot leave the lock held.
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(rangeTransientScopeDisposables);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return validator;
                        }
                        catch (Exception exception)
                        {
                            // The handler receives the scope, the exception and this validator's
                            // collections, and whatever exception it returns is the one thrown.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, rangeDisposables, rangeTransientScopeDisposables);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_214_6);
                            // Runs after every decrement, whether the validator was built or not.
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // The factory is passed itself, so the view model decides when to create range
                    // validators and with which bounds.
                    var viewModel = new ProxyPreferencesViewModel(schedulerOwner, proxyHandling, notWhitespaceValidator, createRangeValidator);
                    // The push comes before the disposed check, so if that check throws, the catch
                    // block receives the new view model inside disposables.
                    disposables.Push(viewModel);
                    // Disposal may have begun while the dependencies and the view model were being
                    // constructed.
                    if (Disposed_214_2)
                        throw new ObjectDisposedException(ScopeName, disposedMessage);
                    // Registration happens before the field is assigned below, so any cached
                    // instance is already registered for disposal.
                    _disposal_214_5.Push(disposables);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeDisposables);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // Assigned last and inside the lock. A failure anywhere above leaves the field
                    // null and the lock in place, so the next call tries the build again.
                    _scopeInstanceFieldProxyPreferencesViewModel_214_49 = viewModel;
                }
                catch (Exception exception)
                {
                    // Every failure ends here, including the ObjectDisposedException thrown inside
                    // this try block.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposables, transientScopeDisposables);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                // Releases through the local copy. This also runs on the early return after the
                // second check.
                scopeInstanceLock_214_50?.Release();
            }
            // Reached only after a successful build, since failures throw and the early returns
            // leave before this point. From then on, callers pass a null lock to the ?. calls and
            // never wait.
            _scopeInstanceLock_214_50 = null;
            // Returns the field rather than the local, which is out of scope here; at this point
            // the field holds the instance assigned above.
            return _scopeInstanceFieldProxyPreferencesViewModel_214_49;
        }

        /// <summary>
        /// Same caching and disposal pattern, with nine dependencies. The ShortcutTextsProvider is
        /// requested while this method's lock is held.
        /// </summary>
        private ScreenCaptureShortcutPreferenceViewModel GetScopeInstanceScreenCaptureShortcutPreferenceViewModel_786_1(IPreferencesViewModel iPreferencesViewModel_786_0)
        {
            // Used both before the build and after construction, whenever the scope turns out to
            // be disposed.
            const string disposedMessage = "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutPreferenceViewModel\" instance anymore.";
            var transientScopeDisposables = new List<object>();
            var disposables = new ConcurrentStack<object>();
            if (_scopeInstanceFieldScreenCaptureShortcutPreferenceViewModel_214_51 is not null)
                return _scopeInstanceFieldScreenCaptureShortcutPreferenceViewModel_214_51;
            var scopeInstanceLock_214_52 = _scopeInstanceLock_214_52;
            scopeInstanceLock_214_52?.Wait();
            try
            {
                if (_scopeInstanceFieldScreenCaptureShortcutPreferenceViewModel_214_51 is not null)
                    return _scopeInstanceFieldScreenCaptureShortcutPreferenceViewModel_214_51;
                if (Disposed_214_2)
                    throw new ObjectDisposedException(ScopeName, disposedMessage);
                try
                {
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    var eventAggregator = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                    var currentUserFeatures = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                    var schedulerOwner = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var supportedOcrLanguages = Container_214_8.GetContainerInstanceSupportedOcrLanguages_330_0();
                    var shortcutPreferencesHandling = Container_214_8.GetContainerInstanceShortcutPreferencesHandling_65_0();
                    var currentTexts = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    // Takes the provider's own lock while this method's lock is held. The two
                    // other shortcut view models also take their own lock first and the provider
                    // lock second, so the order is the same everywhere.
                    var shortcutTextsProvider = GetScopeInstanceShortcutTextsProvider_821_1(iPreferencesViewModel_786_0);
                    var displayPreferencesView = Container_214_8.GetContainerInstanceDisplayPreferencesView_137_0();
                    var reservedShortcuts = Container_214_8.GetContainerInstanceReservedShortcuts_142_0();
                    // The constructor takes its arguments in a different order from the one they
                    // were resolved in, so the positions must match the constructor signature.
                    var viewModel = new ScreenCaptureShortcutPreferenceViewModel(eventAggregator, currentUserFeatures, schedulerOwner, supportedOcrLanguages, shortcutPreferencesHandling, currentTexts, shortcutTextsProvider, displayPreferencesView, reservedShortcuts);
                    disposables.Push(viewModel);
                    // A throw here sends disposables, already holding the view model, to the catch
                    // handler.
                    if (Disposed_214_2)
                        throw new ObjectDisposedException(ScopeName, disposedMessage);
                    // The stack is pushed before the container list is touched and before caching,
                    // as in the proxy view model.
                    _disposal_214_5.Push(disposables);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeDisposables);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // Cached only after both registrations have succeeded.
                    _scopeInstanceFieldScreenCaptureShortcutPreferenceViewModel_214_51 = viewModel;
                }
                catch (Exception exception)
                {
                    // The field stays null, so a later call retries the whole build.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposables, transientScopeDisposables);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_52?.Release();
            }
            // Later callers skip the wait because the lock is null and the cached field is already
            // set.
            _scopeInstanceLock_214_52 = null;
            return _scopeInstanceFieldScreenCaptureShortcutPreferenceViewModel_214_51;
        }

        /// <summary>
        /// Same pattern, with nine dependencies, including the shared ShortcutTextsProvider.
        /// </summary>
        private TranslateShortcutPreferenceViewModel GetScopeInstanceTranslateShortcutPreferenceViewModel_787_1(IPreferencesViewModel iPreferencesViewModel_787_0)
        {
            const string disposedMessage = "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutPreferenceViewModel\" instance anymore.";
            var transientScopeDisposables = new List<object>();
            var disposables = new ConcurrentStack<object>();
            if (_scopeInstanceFieldTranslateShortcutPreferenceViewModel_214_53 is not null)
                return _scopeInstanceFieldTranslateShortcutPreferenceViewModel_214_53;
            var scopeInstanceLock_214_54 = _scopeInstanceLock_214_54;
            scopeInstanceLock_214_54?.Wait();
            try
            {
                if (_scopeInstanceFieldTranslateShortcutPreferenceViewModel_214_53 is not null)
                    return _scopeInstanceFieldTranslateShortcutPreferenceViewModel_214_53;
                if (Disposed_214_2)
                    throw new ObjectDisposedException(ScopeName, disposedMessage);
                try
                {
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    var currentTexts = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    var eventAggregator = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                    var shortcutStatusChanger = Container_214_8.GetContainerInstanceShortcutStatusChanger_128_0();
                    // If another shortcut view model built the provider first, this call receives
                    // that instance and iPreferencesViewModel_787_0 is not used.
                    var shortcutTextsProvider = GetScopeInstanceShortcutTextsProvider_821_1(iPreferencesViewModel_787_0);
                    var displayPreferencesView = Container_214_8.GetContainerInstanceDisplayPreferencesView_137_0();
                    var shortcutPreferencesHandling = Container_214_8.GetContainerInstanceShortcutPreferencesHandling_65_0();
                    var reservedShortcuts = Container_214_8.GetContainerInstanceReservedShortcuts_142_0();
                    var currentUserFeatures = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                    var schedulerOwner = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // Argument order here follows the constructor signature, not the resolution
                    // order above.
                    var viewModel = new TranslateShortcutPreferenceViewModel(currentTexts, eventAggregator, shortcutStatusChanger, shortcutPreferencesHandling, shortcutTextsProvider, currentUserFeatures, displayPreferencesView, reservedShortcuts, schedulerOwner);
                    disposables.Push(viewModel);
                    if (Disposed_214_2)
                        throw new ObjectDisposedException(ScopeName, disposedMessage);
                    // A single entry per build, holding only the view model pushed just above.
                    _disposal_214_5.Push(disposables);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeDisposables);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // Assigned only after both disposal registrations have succeeded.
                    _scopeInstanceFieldTranslateShortcutPreferenceViewModel_214_53 = viewModel;
                }
                catch (Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposables, transientScopeDisposables);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_54?.Release();
            }
            // Nulled only after a successful build, which ends lock use for this instance.
            _scopeInstanceLock_214_54 = null;
            return _scopeInstanceFieldTranslateShortcutPreferenceViewModel_214_53;
        }

        /// <summary>
        /// Same pattern, with eight dependencies, including the shared ShortcutTextsProvider.
        /// </summary>
        private RewriteTextShortcutPreferenceViewModel GetScopeInstanceRewriteTextShortcutPreferenceViewModel_788_1(IPreferencesViewModel iPreferencesViewModel_788_0)
        {
            const string disposedMessage = "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.RewriteTextShortcutPreferenceViewModel\" instance anymore.";
            var transientScopeDisposables = new List<object>();
            var disposables = new ConcurrentStack<object>();
            if (_scopeInstanceFieldRewriteTextShortcutPreferenceViewModel_214_55 is not null)
                return _scopeInstanceFieldRewriteTextShortcutPreferenceViewModel_214_55;
            var scopeInstanceLock_214_56 = _scopeInstanceLock_214_56;
            scopeInstanceLock_214_56?.Wait();
            try
            {
                if (_scopeInstanceFieldRewriteTextShortcutPreferenceViewModel_214_55 is not null)
                    return _scopeInstanceFieldRewriteTextShortcutPreferenceViewModel_214_55;
                if (Disposed_214_2)
                    throw new ObjectDisposedException(ScopeName, disposedMessage);
                try
                {
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    var currentTexts = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    var eventAggregator = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                    var currentUserFeatures = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                    var shortcutPreferencesHandling = Container_214_8.GetContainerInstanceShortcutPreferencesHandling_65_0();
                    // May return a provider built by another shortcut view model, in which case
                    // iPreferencesViewModel_788_0 is ignored.
                    var shortcutTextsProvider = GetScopeInstanceShortcutTextsProvider_821_1(iPreferencesViewModel_788_0);
                    var displayPreferencesView = Container_214_8.GetContainerInstanceDisplayPreferencesView_137_0();
                    var schedulerOwner = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var reservedShortcuts = Container_214_8.GetContainerInstanceReservedShortcuts_142_0();
                    // Positions must match the constructor, which orders its arguments differently
                    // from the resolution above.
                    var viewModel = new RewriteTextShortcutPreferenceViewModel(currentTexts, eventAggregator, currentUserFeatures, shortcutPreferencesHandling, shortcutTextsProvider, displayPreferencesView, schedulerOwner, reservedShortcuts);
                    disposables.Push(viewModel);
                    if (Disposed_214_2)
                        throw new ObjectDisposedException(ScopeName, disposedMessage);
                    _disposal_214_5.Push(disposables);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeDisposables);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // Cached last, after registration, so the lock-free check only ever sees a
                    // registered instance.
                    _scopeInstanceFieldRewriteTextShortcutPreferenceViewModel_214_55 = viewModel;
                }
                catch (Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposables, transientScopeDisposables);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_56?.Release();
            }
            _scopeInstanceLock_214_56 = null;
            return _scopeInstanceFieldRewriteTextShortcutPreferenceViewModel_214_55;
        }

        /// <summary>
        /// Returns the one provider shared by the three shortcut view models. The first caller's
        /// iPreferencesViewModel_821_0 determines the enumerable the provider is built from, and
        /// later arguments are ignored.
        /// </summary>
        private ShortcutTextsProvider GetScopeInstanceShortcutTextsProvider_821_1(IPreferencesViewModel iPreferencesViewModel_821_0)
        {
            const string disposedMessage = "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutTextsProvider\" instance anymore.";
            var transientScopeDisposables = new List<object>();
            var disposables = new ConcurrentStack<object>();
            if (_scopeInstanceFieldShortcutTextsProvider_214_57 is not null)
                return _scopeInstanceFieldShortcutTextsProvider_214_57;
            var scopeInstanceLock_214_58 = _scopeInstanceLock_214_58;
            scopeInstanceLock_214_58?.Wait();
            try
            {
                if (_scopeInstanceFieldShortcutTextsProvider_214_57 is not null)
                    return _scopeInstanceFieldShortcutTextsProvider_214_57;
                if (Disposed_214_2)
                    throw new ObjectDisposedException(ScopeName, disposedMessage);
                try
                {
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    // The provider itself is not pushed into disposables. Only what
                    // CreateMultiIEnumerable_859_3 adds to the two collections passed to it is
                    // registered below.
                    var provider = new ShortcutTextsProvider(CreateMultiIEnumerable_859_3(iPreferencesViewModel_821_0, disposables, transientScopeDisposables));
                    // Checked after construction, so a dispose that started during the build sends
                    // the collected disposables to the catch handler.
                    if (Disposed_214_2)
                        throw new ObjectDisposedException(ScopeName, disposedMessage);
                    _disposal_214_5.Push(disposables);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // transientScopeDisposables can receive entries from
                        // CreateMultiIEnumerable_859_3, and they are moved to the container-wide
                        // list here.
                        Container_214_8.transientScopeDisposal_1_23.AddRange(transientScopeDisposables);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // Assigned only after both registrations, under this method's lock.
                    _scopeInstanceFieldShortcutTextsProvider_214_57 = provider;
                }
                catch (Exception exception)
                {
                    // On failure nothing is cached, and the calling view model's own catch block
                    // also receives the rethrown exception.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposables, transientScopeDisposables);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_58?.Release();
            }
            // Nulled only after a successful build. The three view model methods then reach the
            // cached provider without waiting.
            _scopeInstanceLock_214_58 = null;
            return _scopeInstanceFieldShortcutTextsProvider_214_57;
        }
    }
}
#endregion
/* ðŸ¦Œ END DIE AUTO-GENERATED SECTION (DO NOT CHANGE THIS COMMENT!) ðŸ¦Œ */
