using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Tracing;
using System.IO.Pipelines;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using System.Threading.Channels;
using System.Windows;
using CefSharp;
using DeepL.DI;
using DeepL.Models;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Configuration;
using DeepL.Models.Cryptography;
using DeepL.Models.B2B;
using DeepL.Models.FeatureGates;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Localization;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Session;
using DeepL.Models.TranslationHistory;
using DeepL.Models.Translator;
using DeepL.NativeApps.Windows.Texts;
using DeepL.Rpc.Http;
using DeepL.Rpc.Oidc;
using DeepL.Rpc.Statistics;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Http;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Program;
using DeepL.Utilities.Security;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.WindowsToast;
using DeepL.ViewModels;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Write;
using DeepL.Views;

using DeepL.Views.Browser;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.B2B;
using DeepL.Views.ContextualPopup;
using DeepL.Views.Helper;
using DeepL.Views.Installer;
using DeepL.Views.Localization;
using DeepL.Views.MainWindow;
using DeepL.Views.OnboardingWizard;
using DeepL.Views.Oidc;
using DeepL.Views.Preferences;
using DeepL.Views.SleepMode;
using DeepL.Views.Write;

using MrMeeseeks.ResXToViewModelGenerator;

#pragma warning disable CS9113 // Parameter is unread.
#pragma warning disable CS0618 // Type or member is obsolete

namespace DeepL.DI;

// Disable the warning for nullable reference types because of generic types with constraints are resolved because of its own constraints.
#nullable disable
internal sealed partial class Container :
    global::MrMeeseeks.DIE.IDisposableRange_0_9,
    Container.ITransientScope_1_27,
    global::System.IAsyncDisposable,
    global::System.IDisposable
{
    /// <summary>
    /// Returns the one listener instance for this container, building its whole graph on the first
    /// call. The result comes from the cache field when it is already set. Otherwise the semaphore
    /// serialises concurrent first calls, so the constructor runs at most once while the container
    /// is alive.
    /// </summary>
    private global::DeepL.ViewModels.Ocr.ScreenCaptureShortcutListener GetContainerInstanceScreenCaptureShortcutListener_453_0()
    {
        // Per-build disposal bookkeeping: the stack collects the concrete objects built here and
        // the list collects decorator instances. Both are handed to the container's disposal
        // collections, or to the failure helper if the build throws.
        var decoratorInstances_31 = new global::System.Collections.Generic.List<object>();
        var concreteInstance_32 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        // Fast path without locking: once the field is set, callers return here and never touch
        // the semaphore.
        if(_containerInstanceFieldScreenCaptureShortcutListener_1_446 != null)
            return _containerInstanceFieldScreenCaptureShortcutListener_1_446;
        // The semaphore is copied to a local because the field is set to null after the first
        // successful build. A thread that already holds the local copy still waits on and releases
        // that same semaphore. A thread that reads null skips locking, which is only possible once
        // the cache field is filled.
        var containerInstanceLock_1_447 = _containerInstanceLock_1_447;
        containerInstanceLock_1_447?.Wait();
        try
        {
            // Second check under the lock. Example: threads A and B both see a null field at the
            // fast path, and A gets the semaphore first. A builds and stores the listener, then
            // releases. B then wakes, finds the field set here and returns A's instance without
            // building a second one.
            if(_containerInstanceFieldScreenCaptureShortcutListener_1_446 != null)
                return _containerInstanceFieldScreenCaptureShortcutListener_1_446;
            // A disposed container refuses to start a new build, even if no instance was cached
            // yet.
            if(Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Ocr.ScreenCaptureShortcutListener"" instance anymore.");
            try
            {
                // The counter tracks builds still in progress. It is decremented in the finally
                // block below on every path, including when an exception is thrown.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Delegate given to the shortcut factory. Each invocation builds a new default
                // tracker rather than reusing one, and repeats the disposed checks and disposal
                // registration for that single object.
                var localFunction_238 = new global::System.Func<global::DeepL.ViewModels.Clipboard.IDefaultTrackShortcut>(() => 
                {
                    var decoratorInstances_239 = new global::System.Collections.Generic.List<object>();
                    var concreteInstance_240 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if(Disposed_1_2)
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Clipboard.IDefaultTrackShortcut"" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The create call fills the stack and list passed in with whatever it
                        // builds, so those objects can be disposed with the container later.
                        var concreteResult_241 = CreateIDefaultTrackShortcut_216_2(concreteInstance_240, decoratorInstances_239);
                        // The disposed flag is checked again after construction. If the container
                        // was disposed while the object was being built, the exception sends the
                        // new instances to the catch block's helper, and the caller never gets an
                        // object from a disposed container.
                        if(Disposed_1_2)
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Clipboard.IDefaultTrackShortcut"" instance anymore.");
                        // The concrete instances are pushed as one stack entry onto the
                        // container-level disposal stack. Decorators go to the separate
                        // transient-scope list below, which is guarded by its own semaphore.
                        _disposal_1_5.Push(concreteInstance_240);
                        // The transient-scope list is shared by every resolution in the container.
                        // The wait and the release in the finally block keep concurrent AddRange
                        // calls from interleaving.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(decoratorInstances_239);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return concreteResult_241;
                    }
                    catch(global::System.Exception disposeException_242)
                    {
                        // The helper receives the original exception together with the partly
                        // filled stack and list. Whatever exception it returns is what the caller
                        // sees.
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposeException_242, concreteInstance_240, decoratorInstances_239);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        // After the decrement, the disposed flag, the counter and the release
                        // callback go to the library helper. Disposal bookkeeping therefore learns
                        // about every finished resolution, whether it succeeded or failed.
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // Keys-parameterised factory delegate: the caller's key value goes straight into
                // the create call. Each call yields a new tracker that is registered for disposal
                // on its own.
                var localFunction_243 = new global::System.Func<global::System.Windows.Forms.Keys, global::DeepL.ViewModels.Clipboard.IModifierLessSingleKeyTrackShortcut>((global::System.Windows.Forms.Keys keys_579_0) => 
                {
                    var decoratorInstances_245 = new global::System.Collections.Generic.List<object>();
                    var concreteInstance_246 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if(Disposed_1_2)
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Clipboard.IModifierLessSingleKeyTrackShortcut"" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        var concreteResult_247 = CreateIModifierLessSingleKeyTrackShortcut_217_3(keys_579_0, concreteInstance_246, decoratorInstances_245);
                        if(Disposed_1_2)
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Clipboard.IModifierLessSingleKeyTrackShortcut"" instance anymore.");
                        _disposal_1_5.Push(concreteInstance_246);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(decoratorInstances_245);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return concreteResult_247;
                    }
                    catch(global::System.Exception disposeException_248)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposeException_248, concreteInstance_246, decoratorInstances_245);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // Same pattern as the keys delegate, except that it takes a ShortcutKey. The two
                // parameterised factories differ only in their argument type and in the tracker
                // interface they return.
                var localFunction_249 = new global::System.Func<global::DeepL.Utilities.Native.ShortcutKey, global::DeepL.ViewModels.Clipboard.IConfiguratedKeyTrackShortcut>((global::DeepL.Utilities.Native.ShortcutKey shortcutKey_580_0) => 
                {
                    var decoratorInstances_251 = new global::System.Collections.Generic.List<object>();
                    var concreteInstance_252 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if(Disposed_1_2)
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Clipboard.IConfiguratedKeyTrackShortcut"" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        var concreteResult_253 = CreateIConfiguratedKeyTrackShortcut_218_3(shortcutKey_580_0, concreteInstance_252, decoratorInstances_251);
                        if(Disposed_1_2)
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Clipboard.IConfiguratedKeyTrackShortcut"" instance anymore.");
                        _disposal_1_5.Push(concreteInstance_252);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(decoratorInstances_251);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return concreteResult_253;
                    }
                    catch(global::System.Exception disposeException_254)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposeException_254, concreteInstance_252, decoratorInstances_251);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // The shortcut factory owns only the three delegates. Trackers are created later,
                // when the factory invokes them, not here.
                var resolvedInstance_244 = new global::DeepL.Views.Clipboard.TrackShortcutFactory(localFunction_238, localFunction_243, localFunction_249);
                // The container getters for these dependencies each return their own cached
                // instance, building it first if needed. Any of them may throw
                // ObjectDisposedException, which ends this build through the catch block below.
                var resolvedInstance_255 = GetContainerInstanceDisplayScreenCaptureView_221_0();
                var resolvedInstance_256 = GetContainerInstanceOidcBusyIndicator_31_0();
                var resolvedInstance_257 = GetContainerInstanceManageMainWindow_51_0();
                var resolvedInstance_258 = GetContainerInstanceCurrentUserFeatures_64_0();
                var resolvedInstance_259 = GetContainerInstanceSessionManager_111_0();
                var resolvedInstance_260 = GetContainerInstanceSupportedOcrLanguages_330_0();
                var resolvedInstance_261 = GetContainerInstanceEventAggregator_61_0();
                var resolvedInstance_262 = GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0();
                var resolvedInstance_263 = GetContainerInstanceShortcutPreferencesHandling_65_0();
                var resolvedInstance_264 = GetContainerInstanceLogger_34_0();
                // The usage specification is built new and is not cached. It shares the same
                // features object and logger that are passed to the listener itself.
                var resolvedInstance_265 = new global::DeepL.ViewModels.Ocr.ScreenCaptureUsageSpecification(resolvedInstance_258, resolvedInstance_264);
                var resolvedInstance_266 = GetContainerInstanceFeatureUsageHistory_68_0();
                // The constructor arguments are in the listener's parameter order. The usage
                // specification comes before the logger, even though the logger was resolved
                // first.
                var resolvedInstance_267 = new global::DeepL.ViewModels.Ocr.ScreenCaptureShortcutListener(resolvedInstance_244, resolvedInstance_255, resolvedInstance_256, resolvedInstance_257, resolvedInstance_258, resolvedInstance_259, resolvedInstance_260, resolvedInstance_261, resolvedInstance_262, resolvedInstance_263, resolvedInstance_265, resolvedInstance_264, resolvedInstance_266);
                // Only the listener itself is pushed onto this build's stack. The shortcut factory
                // and the usage specification built above are not added to it.
                concreteInstance_32.Push(resolvedInstance_267);
                // This check is repeated after construction so that a listener built during
                // disposal is never stored in the cache field.
                if(Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Ocr.ScreenCaptureShortcutListener"" instance anymore.");
                // The cache field is written only after both disposal registrations succeed. If an
                // earlier step throws, the field stays null and a later call can try the build
                // again.
                _disposal_1_5.Push(concreteInstance_32);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(decoratorInstances_31);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldScreenCaptureShortcutListener_1_446 = resolvedInstance_267;
            }
            catch(global::System.Exception disposeException_269)
            {
                // When the build fails, the stack and decorator list go to the helper, and the
                // cache field stays unset.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposeException_269, concreteInstance_32, decoratorInstances_31);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // The semaphore is released on every exit path, including the early return after the
            // second check.
            containerInstanceLock_1_447?.Release();
        }
        // This point is reached only after a successful build, because every failure path throws.
        // Clearing the reference means later callers find the field set at the fast path and never
        // lock.
        _containerInstanceLock_1_447 = null;
        // Reads the field rather than the local result, so this returns the same object that the
        // second check would return.
        return _containerInstanceFieldScreenCaptureShortcutListener_1_446;
    }

    /// <summary>
    /// Cached getter for the tab-switch observer. It uses the same double-checked semaphore scheme
    /// as the listener getter above, with its own field and lock.
    /// </summary>
    private global::DeepL.ViewModels.MainWindow.MainWindowTabSwitchObserver GetContainerInstanceMainWindowTabSwitchObserver_454_0()
    {
        var decoratorInstances_36 = new global::System.Collections.Generic.List<object>();
        var concreteInstance_37 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if(_containerInstanceFieldMainWindowTabSwitchObserver_1_448 != null)
            return _containerInstanceFieldMainWindowTabSwitchObserver_1_448;
        var containerInstanceLock_1_449 = _containerInstanceLock_1_449;
        containerInstanceLock_1_449?.Wait();
        try
        {
            if(_containerInstanceFieldMainWindowTabSwitchObserver_1_448 != null)
                return _containerInstanceFieldMainWindowTabSwitchObserver_1_448;
            if(Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.MainWindowTabSwitchObserver"" instance anymore.");
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Both view models come from their own cached getters, so the observer shares them
                // with every other consumer in the container.
                var resolvedInstance_226 = GetContainerInstanceMainWindowStateViewModel_124_0();
                var resolvedInstance_227 = GetContainerInstanceTranslationHistoryViewModel_59_0();
                // The collection is created with this method's stack and decorator list. Anything
                // it builds is registered for disposal together with the observer, or passed to
                // the failure helper if a later step throws.
                var resolvedInstance_228 = CreateMultiIEnumerable_170_2(concreteInstance_37, decoratorInstances_36);
                var resolvedInstance_229 = new global::DeepL.ViewModels.MainWindow.MainWindowTabSwitchObserver(resolvedInstance_226, resolvedInstance_227, resolvedInstance_228);
                // The observer joins the same stack as the collection's contents, so they are
                // disposed as one entry.
                concreteInstance_37.Push(resolvedInstance_229);
                if(Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.MainWindowTabSwitchObserver"" instance anymore.");
                _disposal_1_5.Push(concreteInstance_37);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(decoratorInstances_36);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The field is set last; an exception before this line leaves it null so a later
                // call rebuilds.
                _containerInstanceFieldMainWindowTabSwitchObserver_1_448 = resolvedInstance_229;
            }
            catch(global::System.Exception disposeException_231)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposeException_231, concreteInstance_37, decoratorInstances_36);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_449?.Release();
        }
        // This is skipped on every failing path, so a retry can still lock.
        _containerInstanceLock_1_449 = null;
        return _containerInstanceFieldMainWindowTabSwitchObserver_1_448;
    }

    /// <summary>
    /// Cached getter for the inactive-subscription check trigger. The only thing it builds new is a
    /// subscription checker, which it passes into the trigger.
    /// </summary>
    private global::DeepL.ViewModels.MainWindow.MainWindowInactiveSubscriptionCheckTrigger GetContainerInstanceMainWindowInactiveSubscriptionCheckTrigger_455_0()
    {
        var decoratorInstances_39 = new global::System.Collections.Generic.List<object>();
        var concreteInstance_40 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if(_containerInstanceFieldMainWindowInactiveSubscriptionCheckTrigger_1_450 != null)
            return _containerInstanceFieldMainWindowInactiveSubscriptionCheckTrigger_1_450;
        var containerInstanceLock_1_451 = _containerInstanceLock_1_451;
        containerInstanceLock_1_451?.Wait();
        try
        {
            if(_containerInstanceFieldMainWindowInactiveSubscriptionCheckTrigger_1_450 != null)
                return _containerInstanceFieldMainWindowInactiveSubscriptionCheckTrigger_1_450;
            if(Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.MainWindowInactiveSubscriptionCheckTrigger"" instance anymore.");
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                var resolvedInstance_196 = GetContainerInstanceMainWindowActivationObserver_52_0();
                var resolvedInstance_197 = GetContainerInstanceOidcBusyIndicator_31_0();
                // This features instance goes both to the checker and to the trigger, so both read
                // the same object.
                var resolvedInstance_198 = GetContainerInstanceCurrentUserFeatures_64_0();
                var resolvedInstance_199 = GetContainerInstanceAccountPreferencesHandling_233_0();
                var resolvedInstance_200 = GetContainerInstanceInactiveSubscriptionWarningPresenter_284_0();
                var resolvedInstance_201 = GetContainerInstanceLogger_34_0();
                // The checker is constructed here and not cached. It is not pushed onto the stack,
                // so only the trigger is registered for disposal below.
                var resolvedInstance_202 = new global::DeepL.Models.Oidc.InactiveSubscriptionChecker(resolvedInstance_198, resolvedInstance_199, resolvedInstance_200, resolvedInstance_201);
                var resolvedInstance_203 = new global::DeepL.ViewModels.MainWindow.MainWindowInactiveSubscriptionCheckTrigger(resolvedInstance_196, resolvedInstance_197, resolvedInstance_198, resolvedInstance_202);
                concreteInstance_40.Push(resolvedInstance_203);
                if(Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.MainWindowInactiveSubscriptionCheckTrigger"" instance anymore.");
                _disposal_1_5.Push(concreteInstance_40);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(decoratorInstances_39);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The trigger is cached only after disposal registration completes.
                _containerInstanceFieldMainWindowInactiveSubscriptionCheckTrigger_1_450 = resolvedInstance_203;
            }
            catch(global::System.Exception disposeException_205)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposeException_205, concreteInstance_40, decoratorInstances_39);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_451?.Release();
        }
        _containerInstanceLock_1_451 = null;
        return _containerInstanceFieldMainWindowInactiveSubscriptionCheckTrigger_1_450;
    }

    /// <summary>
    /// Cached getter for the supported image file extensions, which have a parameterless
    /// constructor. Dependencies, decorators and factory delegates are not involved.
    /// </summary>
    private global::DeepL.ViewModels.Ocr.SupportedImageFileExtensions GetContainerInstanceSupportedImageFileExtensions_456_0()
    {
        var decoratorInstances_41 = new global::System.Collections.Generic.List<object>();
        var concreteInstance_42 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if(_containerInstanceFieldSupportedImageFileExtensions_1_452 != null)
            return _containerInstanceFieldSupportedImageFileExtensions_1_452;
        var containerInstanceLock_1_453 = _containerInstanceLock_1_453;
        containerInstanceLock_1_453?.Wait();
        try
        {
            if(_containerInstanceFieldSupportedImageFileExtensions_1_452 != null)
                return _containerInstanceFieldSupportedImageFileExtensions_1_452;
            if(Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Ocr.SupportedImageFileExtensions"" instance anymore.");
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // No other getter is called. The disposed check below is the only step that can
                // make this build fail.
                var resolvedInstance_172 = new global::DeepL.ViewModels.Ocr.SupportedImageFileExtensions();
                if(Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Ocr.SupportedImageFileExtensions"" instance anymore.");
                // Nothing was pushed onto this stack, so the entry added to the container's
                // disposal stack is an empty stack. The extensions object itself is reachable only
                // through the cache field.
                _disposal_1_5.Push(concreteInstance_42);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(decoratorInstances_41);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Once set, this field is what every later call returns, both on the fast path and
                // after the second check.
                _containerInstanceFieldSupportedImageFileExtensions_1_452 = resolvedInstance_172;
            }
            catch(global::System.Exception disposeException_174)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposeException_174, concreteInstance_42, decoratorInstances_41);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_453?.Release();
        }
        _containerInstanceLock_1_453 = null;
        return _containerInstanceFieldSupportedImageFileExtensions_1_452;
    }

    /// <summary>
    /// Cached getter for the HTTP client builder store. The store receives a factory delegate
    /// instead of a finished builder, so builders are created later, one for each configuration
    /// passed in.
    /// </summary>
    private global::DeepL.Rpc.Http.HttpClientBuilderStore GetContainerInstanceHttpClientBuilderStore_463_0()
    {
        var decoratorInstances_44 = new global::System.Collections.Generic.List<object>();
        var concreteInstance_45 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        if(_containerInstanceFieldHttpClientBuilderStore_1_454 != null)
            return _containerInstanceFieldHttpClientBuilderStore_1_454;
        var containerInstanceLock_1_455 = _containerInstanceLock_1_455;
        containerInstanceLock_1_455?.Wait();
        try
        {
            if(_containerInstanceFieldHttpClientBuilderStore_1_454 != null)
                return _containerInstanceFieldHttpClientBuilderStore_1_454;
            if(Disposed_1_2)
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Http.HttpClientBuilderStore"" instance anymore.");
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Each invocation builds a new client builder for the given configuration. Calling
                // it twice with the same configuration yields two separate builders, each
                // registered for disposal on its own.
                var localFunction_288 = new global::System.Func<global::DeepL.Rpc.Http.HttpClientBuilderConfiguration, global::DeepL.Rpc.Http.IHttpClientBuild>((global::DeepL.Rpc.Http.HttpClientBuilderConfiguration httpClientBuilderConfiguration_553_0) => 
                {
                    var decoratorInstances_289 = new global::System.Collections.Generic.List<object>();
                    var concreteInstance_290 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if(Disposed_1_2)
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Http.IHttpClientBuild"" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The configuration is forwarded unchanged to the create call, which fills
                        // this invocation's own stack and list.
                        var concreteResult_291 = CreateIHttpClientBuild_597_3(httpClientBuilderConfiguration_553_0, concreteInstance_290, decoratorInstances_289);
                        if(Disposed_1_2)
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Http.IHttpClientBuild"" instance anymore.");
                        // Registration is per invocation, so every builder the store requests is
                        // added to the container's disposal stack as it is created.
                        _disposal_1_5.Push(concreteInstance_290);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(decoratorInstances_289);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return concreteResult_291;
                    }
                    catch(global::System.Exception disposeException_292)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposeException_292, concreteInstance_290, decoratorInstances_289);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // The store holds only the delegate. As with the extensions getter, the store is
                // not pushed onto this method's stack.
                var resolvedInstance_287 = new global::DeepL.Rpc.Http.HttpClientBuilderStore(localFunction_288);
                if(Disposed_1_2)
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Http.HttpClientBuilderStore"" instance anymore.");
                // The stack pushed here is still empty, because only builders created through the
                // delegate get their own non-empty entries.
                _disposal_1_5.Push(concreteInstance_45);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(decoratorInstances_44);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldHttpClientBuilderStore_1_454 = resolvedInstance_287;
            }
            catch(global::System.Exception disposeException_294)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposeException_294, concreteInstance_45, decoratorInstances_44);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_455?.Release();
        }
        // The lock reference is dropped after the first successful build. From then on the store
        // is returned from the fast path, and each call costs only one field read.
        _containerInstanceLock_1_455 = null;
        return _containerInstanceFieldHttpClientBuilderStore_1_454;
    }
}
