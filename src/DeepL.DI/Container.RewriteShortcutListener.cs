/*
 * Builds four container-wide instances on first request and returns the cached one on every later
 * call: a rewrite-shortcut listener, a write view model, a doc-translation shortcut specification
 * and a toast activation observer. Each getter follows one pattern. It reads its cache field
 * without locking, re-checks under its own lock and checks for disposal. It then builds from other
 * container getters and direct constructor calls, registers a per-build disposal stack and
 * instance list with the container, and finally publishes the instance to the field. Factory
 * delegates and a Lazy handed to constructors repeat the same scope pattern whenever they later
 * run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Returns the cached listener, building it once under _containerInstanceLock_1_111 if the
        /// field is still null. The listener receives the dispatcher scheduler owner and a
        /// TrackShortcutFactory built from three factory delegates. It also gets a delegate that
        /// creates IFetchShortcutText from an IObservable&lt;Unit&gt;, and the shortcut preferences
        /// handler. A failed build leaves the cache field null and the lock in place, so the next
        /// call takes the lock and tries again.
        /// </summary>
        private global::DeepL.ViewModels.Clipboard.RewriteShortcutListener GetContainerInstanceRewriteShortcutListener_69_0()
        {
            // Per-build scope: the list's contents are appended to transientScopeDisposal_1_23 and
            // the stack is pushed onto _disposal_1_5 on success, while both go to the exception
            // handler if the build fails.
            var transientScopeInstances_4 = new List<object>();
            var transientScopeDisposalStack_4 = new ConcurrentStack<object>();
            // Unlocked fast path: once the field is published, callers return here before the lock
            // and before the disposal check, so the cached listener is still returned after the
            // container is disposed.
            if ((object)_containerInstanceFieldRewriteShortcutListener_1_110 != null)
            {
                return _containerInstanceFieldRewriteShortcutListener_1_110;
            }
            // The lock is copied to a local because the field is set to null after a successful
            // build. Release must hit the same object Wait was called on, and a null copy means a
            // build already finished, so the call proceeds without waiting.
            var containerInstanceLock_1_111 = _containerInstanceLock_1_111;
            containerInstanceLock_1_111?.Wait();
            try
            {
                // Second check under the lock: a thread that waited while another built the
                // listener returns that instance instead of building a second one, and the outer
                // finally still releases the lock.
                if ((object)_containerInstanceFieldRewriteShortcutListener_1_110 != null)
                {
                    return _containerInstanceFieldRewriteShortcutListener_1_110;
                }
                // This check sits outside the inner try, so a disposed container throws here
                // without touching the resolution counter or calling the disposal handler.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Clipboard.RewriteShortcutListener\" instance anymore."));
                }
                try
                {
                    // Counts this resolution as in progress; the matching decrement in the finally
                    // block runs whether the build succeeds or throws.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Dependencies come from other container getters; an exception from any of
                    // them lands in the catch below together with this build's stack and list.
                    var dispatcherSchedulerOwner_72 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // The body runs only when TrackShortcutFactory invokes the delegate, possibly
                    // long after this getter has returned. Each call declares a fresh list and
                    // stack, so whatever it creates is registered as its own scope, separate from
                    // the listener's.
                    var iDefaultTrackShortcut_71 = new Func<global::DeepL.ViewModels.Clipboard.IDefaultTrackShortcut>(() =>
                    {
                        var transientScopeInstances_1 = new List<object>();
                        var transientScopeDisposalStack_1 = new ConcurrentStack<object>();
                        // Checked at invocation time, so calling the factory after the container
                        // is disposed throws ObjectDisposedException before anything is created.
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Clipboard.IDefaultTrackShortcut\" instance anymore."));
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // CreateIDefaultTrackShortcut_216_2 receives this call's stack and
                            // list so it can record what it builds into them.
                            var iDefaultTrackShortcut_216_2 = CreateIDefaultTrackShortcut_216_2(transientScopeDisposalStack_1, transientScopeInstances_1);
                            // Checked again after creation: if the container became disposed
                            // during the build, the throw sends the new scope to the catch handler
                            // and skips registering it with the container.
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Clipboard.IDefaultTrackShortcut\" instance anymore."));
                            }
                            // The call's whole disposal stack is pushed onto _disposal_1_5, and
                            // its instance list is appended to the shared
                            // transientScopeDisposal_1_23 under transientScopeDisposalLock_1_24,
                            // since other factory calls and getters append to the same list.
                            _disposal_1_5.Push(transientScopeDisposalStack_1);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientScopeInstances_1);
                            }
                            finally
                            {
                                // Released in finally so a throw from AddRange cannot leave the
                                // lock held and block every later registration.
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return iDefaultTrackShortcut_216_2;
                        }
                        catch (global::System.Exception exception)
                        {
                            // The helper receives the container, the original exception and this
                            // call's stack and list; whatever it returns is what propagates to the
                            // caller of the delegate.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, transientScopeDisposalStack_1, transientScopeInstances_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            // ReleaseDisposeAsync_0_21 runs after every decrement, on success and
                            // on failure, with the disposed flag and counter passed by reference
                            // together with releaseDisposeAsync_1_22.
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // Same per-call scope pattern as the default-shortcut factory; the Keys
                    // argument is forwarded unchanged to
                    // CreateIModifierLessSingleKeyTrackShortcut_217_3.
                    var iModifierLessSingleKeyTrackShortcut_71 = new Func<global::System.Windows.Forms.Keys, global::DeepL.ViewModels.Clipboard.IModifierLessSingleKeyTrackShortcut>((keys_182_0) =>
                    {
                        var transientScopeInstances_1 = new List<object>();
                        var transientScopeDisposalStack_1 = new ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Clipboard.IModifierLessSingleKeyTrackShortcut\" instance anymore."));
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            var iModifierLessSingleKeyTrackShortcut_217_3 = CreateIModifierLessSingleKeyTrackShortcut_217_3(keys_182_0, transientScopeDisposalStack_1, transientScopeInstances_1);
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Clipboard.IModifierLessSingleKeyTrackShortcut\" instance anymore."));
                            }
                            // Registration happens only after the second disposal check passes; a
                            // throw before this point leaves the scope with the catch handler
                            // instead.
                            _disposal_1_5.Push(transientScopeDisposalStack_1);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientScopeInstances_1);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return iModifierLessSingleKeyTrackShortcut_217_3;
                        }
                        catch (global::System.Exception exception)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, transientScopeDisposalStack_1, transientScopeInstances_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // Takes a ShortcutKey and forwards it to
                    // CreateIConfiguratedKeyTrackShortcut_218_3; otherwise it follows the two
                    // factories above step for step.
                    var iConfiguratedKeyTrackShortcut_71 = new Func<global::DeepL.Utilities.Native.ShortcutKey, global::DeepL.ViewModels.Clipboard.IConfiguratedKeyTrackShortcut>((shortcutKey_183_0) =>
                    {
                        var transientScopeInstances_1 = new List<object>();
                        var transientScopeDisposalStack_1 = new ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Clipboard.IConfiguratedKeyTrackShortcut\" instance anymore."));
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            var iConfiguratedKeyTrackShortcut_218_3 = CreateIConfiguratedKeyTrackShortcut_218_3(shortcutKey_183_0, transientScopeDisposalStack_1, transientScopeInstances_1);
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Clipboard.IConfiguratedKeyTrackShortcut\" instance anymore."));
                            }
                            _disposal_1_5.Push(transientScopeDisposalStack_1);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientScopeInstances_1);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return iConfiguratedKeyTrackShortcut_218_3;
                        }
                        catch (global::System.Exception exception)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, transientScopeDisposalStack_1, transientScopeInstances_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // All three delegates go into one TrackShortcutFactory. None of them has run
                    // at this point, so no track shortcut exists yet when the listener is
                    // constructed.
                    var iTrackShortcutFactory_71 = new global::DeepL.Views.Clipboard.TrackShortcutFactory(iDefaultTrackShortcut_71, iModifierLessSingleKeyTrackShortcut_71, iConfiguratedKeyTrackShortcut_71);
                    // The IObservable<Unit> given by the caller is forwarded to
                    // CreateIFetchShortcutText_175_3 on each invocation, and each invocation
                    // registers its own scope like the factories above.
                    var iFetchShortcutText_70 = new Func<global::System.IObservable<global::System.Reactive.Unit>, global::DeepL.Models.Browser.IFetchShortcutText>((iObservable_144_0) =>
                    {
                        var transientScopeInstances_1 = new List<object>();
                        var transientScopeDisposalStack_1 = new ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.Browser.IFetchShortcutText\" instance anymore."));
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            var iFetchShortcutText_175_3 = CreateIFetchShortcutText_175_3(iObservable_144_0, transientScopeDisposalStack_1, transientScopeInstances_1);
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Models.Browser.IFetchShortcutText\" instance anymore."));
                            }
                            _disposal_1_5.Push(transientScopeDisposalStack_1);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientScopeInstances_1);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return iFetchShortcutText_175_3;
                        }
                        catch (global::System.Exception exception)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, transientScopeDisposalStack_1, transientScopeInstances_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // The delegates above read the container's own fields, so each later call
                    // still checks Disposed_1_2 and registers with this container.
                    var iShortcutPreferencesHandling_69 = GetContainerInstanceShortcutPreferencesHandling_65_0();
                    var rewriteShortcutListener_65 = new global::DeepL.ViewModels.Clipboard.RewriteShortcutListener(dispatcherSchedulerOwner_72, iTrackShortcutFactory_71, iFetchShortcutText_70, iShortcutPreferencesHandling_69);
                    // The listener goes onto this build's stack, so registering the stack below
                    // carries it to _disposal_1_5.
                    transientScopeDisposalStack_4.Push(rewriteShortcutListener_65);
                    // Disposal may have begun while dependencies were built. Throwing here hands
                    // the already pushed listener to the catch handler along with its stack.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Clipboard.RewriteShortcutListener\" instance anymore."));
                    }
                    _disposal_1_5.Push(transientScopeDisposalStack_4);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientScopeInstances_4);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Published last, after registration, so a caller on the unlocked fast path
                    // sees only an instance whose scope is already recorded. If anything above
                    // throws, the field stays null.
                    _containerInstanceFieldRewriteShortcutListener_1_110 = rewriteShortcutListener_65;
                }
                catch (global::System.Exception exception)
                {
                    // Any failure, including the ObjectDisposedException thrown above, passes this
                    // build's stack and list to the handler; the outer finally still releases the
                    // lock.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, transientScopeDisposalStack_4, transientScopeInstances_4);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Runs on every exit from the locked region: the early return, a thrown exception
                // or a finished build.
                containerInstanceLock_1_111?.Release();
            }
            // Reached only after a successful build. Later callers find no lock and skip waiting,
            // while a thread already blocked still holds its local copy and releases that object.
            _containerInstanceLock_1_111 = null;
            return _containerInstanceFieldRewriteShortcutListener_1_110;
        }
        /// <summary>
        /// Returns the cached write view model, built once under _containerInstanceLock_1_113 with
        /// the same double-checked pattern as the listener getter. Most collaborators come from
        /// other container getters. NativeMethods, FooterTextProvider, TextPostProcessor and a
        /// logging-decorated TextPaster are created directly inside this build. The text translator
        /// view model is deferred behind a Lazy, so constructing the write view model does not
        /// build it.
        /// </summary>
        private global::DeepL.ViewModels.Write.WriteViewModel GetContainerInstanceWriteViewModel_70_0()
        {
            var transientScopeInstances_4 = new List<object>();
            var transientScopeDisposalStack_4 = new ConcurrentStack<object>();
            // Unlocked fast path; the published view model is returned even after disposal,
            // because the disposal check below is only reached while building.
            if ((object)_containerInstanceFieldWriteViewModel_1_112 != null)
            {
                return _containerInstanceFieldWriteViewModel_1_112;
            }
            // Local copy so Release targets the same object as Wait, even after the field is
            // nulled by a finished build.
            var containerInstanceLock_1_113 = _containerInstanceLock_1_113;
            containerInstanceLock_1_113?.Wait();
            try
            {
                if ((object)_containerInstanceFieldWriteViewModel_1_112 != null)
                {
                    return _containerInstanceFieldWriteViewModel_1_112;
                }
                // Outside the inner try, so the resolution counter is untouched when a disposed
                // container refuses to build.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Write.WriteViewModel\" instance anymore."));
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The getters run in this order before anything is constructed here; if one
                    // throws, nothing after it is created and the catch receives a stack that
                    // holds nothing from this method yet.
                    var writeRouteConfiguration_79 = GetContainerInstanceWriteRouteConfiguration_145_0();
                    var developerOptions_72 = GetContainerInstanceDeveloperOptions_66_0();
                    var currentTextsViewModel_69 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    var uiThemingViewModel_73 = GetContainerInstanceUiThemingViewModel_139_0();
                    var currentUser_67 = GetContainerInstanceCurrentUser_44_0();
                    var sessionManager_74 = GetContainerInstanceSessionManager_111_0();
                    var app_78 = GetContainerInstanceApp_26_0();
                    var dispatcherSchedulerOwner_72 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var writeBridge_76 = GetContainerInstanceWriteBridge_146_0();
                    var clipboardReaderWriter_65 = GetContainerInstanceClipboardReaderWriter_239_0();
                    // Created directly rather than fetched, so it belongs to this build only;
                    // because the view model is cached, this runs once per successful build.
                    global::DeepL.Utilities.Native.INativeMethods nativeMethods_70 = new global::DeepL.Utilities.Native.NativeMethods();
                    var currentUserFeatures_76 = GetContainerInstanceCurrentUserFeatures_64_0();
                    global::DeepL.Models.Browser.IFooterTextProvider footerTextProvider_71 = new global::DeepL.Models.Browser.FooterTextProvider();
                    // TextPostProcessor combines the current user features with a
                    // FooterTextProvider created just for it.
                    global::DeepL.Models.Browser.ITextPostProcessor textPostProcessor_67 = new global::DeepL.Models.Browser.TextPostProcessor(currentUserFeatures_76, footerTextProvider_71);
                    var logger_66 = GetContainerInstanceLogger_34_0();
                    // The same clipboardReaderWriter_65 fills two TextPaster parameters, and the
                    // TextPaster is wrapped in TextPasterLoggingDecorator sharing logger_66; the
                    // view model receives only the decorator as its ITextPaster.
                    global::DeepL.Models.Browser.ITextPaster textPasterLoggingDecorator_65 = new global::DeepL.Models.Browser.TextPasterLoggingDecorator(new global::DeepL.Models.Browser.TextPaster(clipboardReaderWriter_65, clipboardReaderWriter_65, nativeMethods_70, textPostProcessor_67, logger_66), logger_66);
                    var manageMainWindow_68 = GetContainerInstanceManageMainWindow_51_0();
                    var eventAggregator_62 = GetContainerInstanceEventAggregator_61_0();
                    // Lazy defers this body until Value is first read. With the Func-only
                    // constructor, Lazy uses ExecutionAndPublication, so the body runs at most
                    // once, and an exception it throws is cached and rethrown on later reads.
                    var lazyITextTranslatorViewModel_69 = new global::System.Lazy<global::DeepL.ViewModels.Translator.Bridge.ITextTranslatorViewModel>(() =>
                    {
                        var transientScopeInstances_1 = new List<object>();
                        var transientScopeDisposalStack_1 = new ConcurrentStack<object>();
                        // Checked when Value is first read, so reading it after the container is
                        // disposed throws instead of creating the translator view model.
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Translator.Bridge.ITextTranslatorViewModel\" instance anymore."));
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The translator view model is created in its own scope, separate from
                            // the enclosing build, and is registered only if the second disposal
                            // check below passes.
                            var iTextTranslatorViewModel_184_2 = CreateITextTranslatorViewModel_184_2(transientScopeDisposalStack_1, transientScopeInstances_1);
                            if (Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Translator.Bridge.ITextTranslatorViewModel\" instance anymore."));
                            }
                            _disposal_1_5.Push(transientScopeDisposalStack_1);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientScopeInstances_1);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return iTextTranslatorViewModel_184_2;
                        }
                        catch (global::System.Exception exception)
                        {
                            // On failure the handler receives this Lazy scope's stack and list,
                            // not those of the enclosing write view model build.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, transientScopeDisposalStack_1, transientScopeInstances_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    var displayExternalSites_70 = GetContainerInstanceDisplayExternalSites_134_0();
                    // manageMainWindow_68 is passed twice because it fills two constructor
                    // parameters, so one object serves both roles.
                    var writeViewModel_51 = new global::DeepL.ViewModels.Write.WriteViewModel(writeRouteConfiguration_79, developerOptions_72, currentTextsViewModel_69, uiThemingViewModel_73, currentUser_67, sessionManager_74, app_78, dispatcherSchedulerOwner_72, writeBridge_76, textPasterLoggingDecorator_65, manageMainWindow_68, logger_66, eventAggregator_62, manageMainWindow_68, lazyITextTranslatorViewModel_69, displayExternalSites_70);
                    // Pushed before the disposal check, so a throw below still hands the view
                    // model to the catch handler with its stack.
                    transientScopeDisposalStack_4.Push(writeViewModel_51);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.Write.WriteViewModel\" instance anymore."));
                    }
                    _disposal_1_5.Push(transientScopeDisposalStack_4);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientScopeInstances_4);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Set only after registration succeeds, so a failed build leaves the field
                    // null for a retry.
                    _containerInstanceFieldWriteViewModel_1_112 = writeViewModel_51;
                }
                catch (global::System.Exception exception)
                {
                    // Failures from any getter, constructor or disposal check above arrive here
                    // with this build's stack and list.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, transientScopeDisposalStack_4, transientScopeInstances_4);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released on every exit from the locked region, including the early return inside
                // it.
                containerInstanceLock_1_113?.Release();
            }
            // Only a build that finishes without throwing clears the lock; after a failure the
            // lock stays for the next attempt.
            _containerInstanceLock_1_113 = null;
            return _containerInstanceFieldWriteViewModel_1_112;
        }
        /// <summary>
        /// Returns the cached DocTransShortcutUsageSpecification, built once under
        /// _containerInstanceLock_1_115 from the current user features and the logger. Unlike the
        /// other three getters, it does not place the built object on the stack it registers with
        /// _disposal_1_5.
        /// </summary>
        private global::DeepL.ViewModels.MainWindow.DocTransShortcutUsageSpecification GetContainerInstanceDocTransShortcutUsageSpecification_73_0()
        {
            var transientScopeInstances_4 = new List<object>();
            var transientScopeDisposalStack_4 = new ConcurrentStack<object>();
            // Fast path: a published specification is returned without locking or checking
            // disposal.
            if ((object)_containerInstanceFieldDocTransShortcutUsageSpecification_1_114 != null)
            {
                return _containerInstanceFieldDocTransShortcutUsageSpecification_1_114;
            }
            // Local copy so the matching Release targets the object that was waited on.
            var containerInstanceLock_1_115 = _containerInstanceLock_1_115;
            containerInstanceLock_1_115?.Wait();
            try
            {
                // A thread that waited while another thread finished the build returns that result
                // here.
                if ((object)_containerInstanceFieldDocTransShortcutUsageSpecification_1_114 != null)
                {
                    return _containerInstanceFieldDocTransShortcutUsageSpecification_1_114;
                }
                // Outside the inner try, so a disposed container throws without changing the
                // resolution counter.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MainWindow.DocTransShortcutUsageSpecification\" instance anymore."));
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Both dependencies come from shared container getters; the same logger getter
                    // feeds all the other builds in this class as well.
                    var currentUserFeatures_80 = GetContainerInstanceCurrentUserFeatures_64_0();
                    var logger_66 = GetContainerInstanceLogger_34_0();
                    var docTransShortcutUsageSpecification_77 = new global::DeepL.ViewModels.MainWindow.DocTransShortcutUsageSpecification(currentUserFeatures_80, logger_66);
                    // Nothing has been added to the stack or list by this point, so a throw here
                    // gives the handler an empty stack and list for this build.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MainWindow.DocTransShortcutUsageSpecification\" instance anymore."));
                    }
                    // The stack is registered on _disposal_1_5 even though this method added
                    // nothing to it.
                    _disposal_1_5.Push(transientScopeDisposalStack_4);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientScopeInstances_4);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Published only after registration, so the fast path never returns a
                    // half-registered instance.
                    _containerInstanceFieldDocTransShortcutUsageSpecification_1_114 = docTransShortcutUsageSpecification_77;
                }
                catch (global::System.Exception exception)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, transientScopeDisposalStack_4, transientScopeInstances_4);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs after the decrement on both success and failure, matching the other
                    // getters.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released whether the build returned early, threw or completed.
                containerInstanceLock_1_115?.Release();
            }
            // Cleared only on success; a failed build keeps the lock for the retry.
            _containerInstanceLock_1_115 = null;
            return _containerInstanceFieldDocTransShortcutUsageSpecification_1_114;
        }
        /// <summary>
        /// Returns the cached toast activation observer, built once under
        /// _containerInstanceLock_1_117 from the logger alone. The observer is pushed onto this
        /// build's disposal stack, and that stack is registered with _disposal_1_5 before the cache
        /// field is set.
        /// </summary>
        private global::DeepL.Utilities.WindowsToast.WindowsToastActivationObserver GetContainerInstanceWindowsToastActivationObserver_74_0()
        {
            var transientScopeInstances_4 = new List<object>();
            var transientScopeDisposalStack_4 = new ConcurrentStack<object>();
            // Unlocked fast path; once published, the observer is returned without waiting and
            // without the disposal check.
            if ((object)_containerInstanceFieldWindowsToastActivationObserver_1_116 != null)
            {
                return _containerInstanceFieldWindowsToastActivationObserver_1_116;
            }
            // Local copy so Release hits the object waited on, even after the field is nulled.
            var containerInstanceLock_1_117 = _containerInstanceLock_1_117;
            containerInstanceLock_1_117?.Wait();
            try
            {
                // Second check under the lock prevents a waiting thread from building a second
                // observer.
                if ((object)_containerInstanceFieldWindowsToastActivationObserver_1_116 != null)
                {
                    return _containerInstanceFieldWindowsToastActivationObserver_1_116;
                }
                // A disposed container throws here, before the counter is raised.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Utilities.WindowsToast.WindowsToastActivationObserver\" instance anymore."));
                }
                try
                {
                    // Raised inside the try so the decrement in the finally always pairs with it.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    var logger_66 = GetContainerInstanceLogger_34_0();
                    var windowsToastActivationObserver_65 = new global::DeepL.Utilities.WindowsToast.WindowsToastActivationObserver(logger_66);
                    // Pushed right after construction, so every later throw hands the observer to
                    // the catch handler with its stack.
                    transientScopeDisposalStack_4.Push(windowsToastActivationObserver_65);
                    // Catches disposal that started while the logger or observer was being built.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", string.Concat("[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Utilities.WindowsToast.WindowsToastActivationObserver\" instance anymore."));
                    }
                    // The stack with the observer on it goes to _disposal_1_5, and the list is
                    // appended under transientScopeDisposalLock_1_24.
                    _disposal_1_5.Push(transientScopeDisposalStack_4);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientScopeInstances_4);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Set last, so a failure anywhere above leaves the field null and the next
                    // call rebuilds.
                    _containerInstanceFieldWindowsToastActivationObserver_1_116 = windowsToastActivationObserver_65;
                }
                catch (global::System.Exception exception)
                {
                    // The handler receives this build's stack, which already holds the observer if
                    // construction succeeded.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, transientScopeDisposalStack_4, transientScopeInstances_4);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs after every decrement, on success and on failure, like the other
                    // getters.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released on every exit from the locked region.
                containerInstanceLock_1_117?.Release();
            }
            // Cleared only after a successful build; later calls return through the fast path
            // instead.
            _containerInstanceLock_1_117 = null;
            return _containerInstanceFieldWindowsToastActivationObserver_1_116;
        }
    }
}
