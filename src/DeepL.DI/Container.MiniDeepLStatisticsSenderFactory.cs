/*
 * Lazily builds and caches four container-wide single instances: a statistics sender factory, a
 * screen size observer, a key event raiser and an image translation failure display. Each getter
 * follows the same path: an unlocked null check on its cache field, then a per-instance lock, a
 * second check, disposal guards around construction, and registration of what it built in the
 * container's shared disposal collections before the field is set. Shared state is the
 * Disposed_1_2 flag, resolutionCounter_1_21, the _disposal_1_5 stack and
 * transientScopeDisposal_1_23 with its lock. Some getters hand out Func delegates, so the cached
 * object can create fresh dependencies on every later call.
 */
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.B2B;
using DeepL.Models.Browser;
using DeepL.Models.Configuration;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.ImageTranslation;
using DeepL.Models.Localization;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Oidc;
using DeepL.Models.Performance;
using DeepL.Models.Session;
using DeepL.Models.Shortcuts;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option;
using DeepL.Persistence.TranslationHistory;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.WindowsToast;
using DeepL.ViewModels;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.FeatureIntroduction;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.ImageTranslation;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.Statistics;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.SleepMode;
using DeepL.ViewModels.Statistics;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Write;
using DeepL.Views;
using DeepL.Views.Assistant;
using DeepL.Views.B2B;
using DeepL.Views.B2B.BlockUsage;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Clipboard;
using DeepL.Views.ContextualPopup;
using DeepL.Views.Dialogs;
using DeepL.Views.HiddenMenu;
using DeepL.Views.ImageTranslation;
using DeepL.Views.Installer;
using DeepL.Views.Localization;
using DeepL.Views.MainWindow;
using DeepL.Views.MiniDeepL;
using DeepL.Views.Notifications;
using DeepL.Views.Oidc;
using DeepL.Views.OnboardingWizard;
using DeepL.Views.Preferences;
using DeepL.Views.SleepMode;
using DeepL.Views.Statistics;
using DeepL.Views.TranslationHistory;
using DeepL.Views.Write;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace DeepL.DI
{
    #pragma warning disable CS0219 // Variable is assigned but its value is never used
    #pragma warning disable CS8019 // Unnecessary using directive
    #pragma warning disable CS0105 // Using directive appeared previously in this namespace
    #pragma warning disable CA1822 // Member does not access instance data and can be marked as static
    #pragma warning disable IDE1006 // Naming rule violation
    #pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

    internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27
    {
        /// <summary>
        /// Returns one shared MiniDeepLStatisticsSenderFactory and builds it on first use. The
        /// factory is cached, but the two senders it wraps are not: each call of either delegate
        /// runs the full creation path again and yields a new sender.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory GetContainerInstanceMiniDeepLStatisticsSenderFactory_930_0()
        {
            // These collect anything disposable created while building the instance; they are
            // allocated even when the cached value is returned right away.
            global::System.Collections.Generic.List<object> localDisposables_1_9 = new();
            global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_11 = new();
            // Fast path without the lock: once the field is set, every later call returns here and
            // never touches the lock or the counter.
            if(!(_containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568 is null))
            {
                return _containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568;
            }
            // The lock field is copied to a local so that Wait and Release act on the same object
            // even if another thread nulls the field in between; a null lock means creation has
            // already finished.
            var containerInstanceLock_1_569 = _containerInstanceLock_1_569;
            // Example: threads A and B both find the field null. A takes the lock and builds; B
            // blocks here. When A releases, B enters, the check below sees A's instance, and B
            // returns it, so only one object is ever built.
            containerInstanceLock_1_569?.Wait();
            try
            {
                // Second check under the lock catches an instance published by a thread that held
                // the lock while this one waited.
                if(!(_containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568 is null))
                {
                    return _containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568;
                }
                // Refuses to start building once the container is disposed; the throw happens
                // before the counter is raised, so no decrement is needed.
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory\" instance anymore.");
                }
                try
                {
                    // Counts resolutions in progress; the matching decrement sits in finally, so
                    // the counter returns to its earlier value on success and on failure alike.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The delegate does not run now; it runs each time the factory asks for a
                    // sender, possibly long after this method returns, and therefore repeats the
                    // disposal checks and the counter handling itself.
                    global::System.Func<global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender> global__System_Func__global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSender__12 = () =>
                    {
                        global::System.Collections.Generic.List<object> localDisposables_1_6 = new();
                        global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_8 = new();
                        // Because the delegate can run after the container is disposed, such a
                        // late call fails here with ObjectDisposedException.
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // Each call gets its own local stack and list, so disposables from one
                            // sender never mix with those of another.
                            global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSender__13 = CreateMiniDeepLStatisticsSender_750_2(localStack_1_8, localDisposables_1_6);
                            // Checked again after construction, since disposal may have begun
                            // while the sender was being built; throwing here sends the partly
                            // built objects to the catch block.
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender\" instance anymore.");
                            }
                            // The stack of created objects is pushed as a whole onto the
                            // container's disposal stack, and the list is appended to
                            // transientScopeDisposal_1_23 under its lock, because several threads
                            // may resolve at once.
                            _disposal_1_5.Push(localStack_1_8);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localDisposables_1_6);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSender__13;
                        }
                        catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                        {
                            // DisposeExceptionHandlingSyncOnly_0_19 receives the stack and list of
                            // what was created so far and returns the exception that is then
                            // thrown.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_8, localDisposables_1_6);
                        }
                        finally
                        {
                            // Decrement comes first, then ReleaseDisposeAsync_0_21 receives the
                            // disposed flag, the counter and releaseDisposeAsync_1_22 by
                            // reference, so it sees the counter after this resolution is no longer
                            // counted.
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Same creation path as the first delegate, but it builds an
                    // OnboardingMiniDeepLStatisticsSender through
                    // CreateOnboardingMiniDeepLStatisticsSender_751_2.
                    global::System.Func<global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender> global__System_Func__global__DeepL_ViewModels_MiniDeepL_Statistics_OnboardingMiniDeepLStatisticsSender__15 = () =>
                    {
                        global::System.Collections.Generic.List<object> localDisposables_1_6 = new();
                        global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_8 = new();
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender global__DeepL_ViewModels_MiniDeepL_Statistics_OnboardingMiniDeepLStatisticsSender__16 = CreateOnboardingMiniDeepLStatisticsSender_751_2(localStack_1_8, localDisposables_1_6);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender\" instance anymore.");
                            }
                            _disposal_1_5.Push(localStack_1_8);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localDisposables_1_6);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return global__DeepL_ViewModels_MiniDeepL_Statistics_OnboardingMiniDeepLStatisticsSender__16;
                        }
                        catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_8, localDisposables_1_6);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The factory receives only the two delegates, not sender instances, so no
                    // sender exists until the factory calls one of them.
                    global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSenderFactory = new global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory(global__System_Func__global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSender__12, global__System_Func__global__DeepL_ViewModels_MiniDeepL_Statistics_OnboardingMiniDeepLStatisticsSender__15);
                    // Disposal may have started during construction; throwing here keeps the field
                    // unset, so a disposed container never publishes a new instance.
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory\" instance anymore.");
                    }
                    // Registration happens before the field is assigned, so by the time any thread
                    // can see the instance it is already in the container's disposal collections.
                    _disposal_1_5.Push(localStack_1_11);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localDisposables_1_9);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Publishing the field is the last step in the try; if anything above throws,
                    // the field stays null and the next call tries again.
                    _containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568 = global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSenderFactory;
                }
                catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                {
                    // On failure the field stays null and the lock field is not cleared, so later
                    // callers still serialize on the lock and retry creation.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_11, localDisposables_1_9);
                }
                finally
                {
                    // Runs after a successful build and after a throw; early returns from the
                    // second null check skip it, since they occur before the increment.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases through the local copy, which stays valid even though the field is
                // nulled just below.
                containerInstanceLock_1_569?.Release();
            }
            // Reached only after a successful build, not after an early return or an exception.
            // Nulling the lock lets later callers that miss the fast path skip waiting.
            _containerInstanceLock_1_569 = null;
            // Read from the field rather than the local variable, which lives inside the try
            // block.
            return _containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568;
        }
        /// <summary>
        /// Returns one shared ScreenSizeObserver built with the container's shared logger, using
        /// the same double-checked creation as the factory getter above.
        /// </summary>
        private global::DeepL.Views.Statistics.ScreenSizeObserver GetContainerInstanceScreenSizeObserver_689_0()
        {
            global::System.Collections.Generic.List<object> localDisposables_1_9 = new();
            global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_11 = new();
            if(!(_containerInstanceFieldScreenSizeObserver_1_570 is null))
            {
                return _containerInstanceFieldScreenSizeObserver_1_570;
            }
            var containerInstanceLock_1_571 = _containerInstanceLock_1_571;
            containerInstanceLock_1_571?.Wait();
            try
            {
                if(!(_containerInstanceFieldScreenSizeObserver_1_570 is null))
                {
                    return _containerInstanceFieldScreenSizeObserver_1_570;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Statistics.ScreenSizeObserver\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The logger comes from its own cached getter, which may build it on first use
                    // while this lock is held.
                    global::DeepL.Views.Statistics.ScreenSizeObserver global__DeepL_Views_Statistics_ScreenSizeObserver__23 = new global::DeepL.Views.Statistics.ScreenSizeObserver(GetContainerInstanceLogger_34_0());
                    // Unlike the other three getters, this one puts the new object itself on the
                    // local stack, so it goes onto the container's disposal stack with the push
                    // below.
                    localStack_1_11.Push(global__DeepL_Views_Statistics_ScreenSizeObserver__23);
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Statistics.ScreenSizeObserver\" instance anymore.");
                    }
                    // If the disposal check above throws, the observer is already on the local
                    // stack, so the catch block receives it for cleanup.
                    _disposal_1_5.Push(localStack_1_11);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localDisposables_1_9);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Set only after registration succeeds; a failed attempt leaves the field null
                    // so the next call retries.
                    _containerInstanceFieldScreenSizeObserver_1_570 = global__DeepL_Views_Statistics_ScreenSizeObserver__23;
                }
                catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_11, localDisposables_1_9);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_571?.Release();
            }
            // Creation succeeded, so the lock is dropped and later calls use only the unlocked
            // fast path.
            _containerInstanceLock_1_571 = null;
            return _containerInstanceFieldScreenSizeObserver_1_570;
        }
        /// <summary>
        /// Returns one shared CefToWpfKeyEventRaiser built from the cached DispatcherSchedulerOwner
        /// and CurrentActiveWindow. The first successful call fixes the instance; later calls
        /// return it whatever browser argument they pass.
        /// </summary>
        private global::DeepL.Views.Browser.CefToWpfKeyEventRaiser GetContainerInstanceCefToWpfKeyEventRaiser_693_1(global::DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_693_0)
        {
            global::System.Collections.Generic.List<object> localDisposables_1_9 = new();
            global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_11 = new();
            if(!(_containerInstanceFieldCefToWpfKeyEventRaiser_1_572 is null))
            {
                return _containerInstanceFieldCefToWpfKeyEventRaiser_1_572;
            }
            var containerInstanceLock_1_573 = _containerInstanceLock_1_573;
            containerInstanceLock_1_573?.Wait();
            try
            {
                if(!(_containerInstanceFieldCefToWpfKeyEventRaiser_1_572 is null))
                {
                    return _containerInstanceFieldCefToWpfKeyEventRaiser_1_572;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Browser.CefToWpfKeyEventRaiser\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Both dependencies come from their own cached getters, so this raiser shares
                    // them with every other consumer that resolves them.
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner global__DeepL_Views_Scheduling_DispatcherSchedulerOwner__21 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    global::DeepL.Views.MainWindow.CurrentActiveWindow global__DeepL_Views_MainWindow_CurrentActiveWindow__24 = GetContainerInstanceCurrentActiveWindow_121_0();
                    // Nothing is pushed onto the local stack here, so the raiser itself is not put
                    // on the container's disposal stack by this method.
                    global::DeepL.Views.Browser.CefToWpfKeyEventRaiser global__DeepL_Views_Browser_CefToWpfKeyEventRaiser__19 = new global::DeepL.Views.Browser.CefToWpfKeyEventRaiser(global__DeepL_Views_Scheduling_DispatcherSchedulerOwner__21, global__DeepL_Views_MainWindow_CurrentActiveWindow__24);
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.Browser.CefToWpfKeyEventRaiser\" instance anymore.");
                    }
                    _disposal_1_5.Push(localStack_1_11);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localDisposables_1_9);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Published last, after registration, so a failure above leaves the field null
                    // and a later call rebuilds.
                    _containerInstanceFieldCefToWpfKeyEventRaiser_1_572 = global__DeepL_Views_Browser_CefToWpfKeyEventRaiser__19;
                }
                catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_11, localDisposables_1_9);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_573?.Release();
            }
            // Cleared only on the successful path, as in the other getters.
            _containerInstanceLock_1_573 = null;
            return _containerInstanceFieldCefToWpfKeyEventRaiser_1_572;
        }
        /// <summary>
        /// Returns one shared DisplayImageTranslationFailedView. It is given two delegates, one
        /// that builds a failure view model and one that builds a failure view from a given view
        /// model, plus the shared active window tracker and dispatcher scheduler owner.
        /// </summary>
        private global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView GetContainerInstanceDisplayImageTranslationFailedView_695_0()
        {
            global::System.Collections.Generic.List<object> localDisposables_1_9 = new();
            global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_11 = new();
            if(!(_containerInstanceFieldDisplayImageTranslationFailedView_1_574 is null))
            {
                return _containerInstanceFieldDisplayImageTranslationFailedView_1_574;
            }
            var containerInstanceLock_1_575 = _containerInstanceLock_1_575;
            containerInstanceLock_1_575?.Wait();
            try
            {
                if(!(_containerInstanceFieldDisplayImageTranslationFailedView_1_574 is null))
                {
                    return _containerInstanceFieldDisplayImageTranslationFailedView_1_574;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Each call builds a new IImageTranslationFailedViewModel with its own
                    // disposal tracking; it fails with ObjectDisposedException if called after the
                    // container is disposed.
                    global::System.Func<global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel> global__System_Func__global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__6 = () =>
                    {
                        global::System.Collections.Generic.List<object> localDisposables_1_6 = new();
                        global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_8 = new();
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The new view model's disposables go onto the container's collections
                            // through the push and AddRange below, not into the outer method's
                            // locals.
                            global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__7 = CreateIImageTranslationFailedViewModel_772_2(localStack_1_8, localDisposables_1_6);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel\" instance anymore.");
                            }
                            _disposal_1_5.Push(localStack_1_8);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localDisposables_1_6);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__7;
                        }
                        catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_8, localDisposables_1_6);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Takes the view model as an argument instead of resolving one, so the caller
                    // decides which view model the new view receives, for example one just made by
                    // the delegate above.
                    global::System.Func<global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel, global::DeepL.Views.ImageTranslation.ImageTranslationFailedView> global__System_Func__global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__global__DeepL_Views_ImageTranslation_ImageTranslationFailedView__18 = (iImageTranslationFailedViewModel_740_0) =>
                    {
                        global::System.Collections.Generic.List<object> localDisposables_1_6 = new();
                        global::System.Collections.Concurrent.ConcurrentStack<object> localStack_1_8 = new();
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.ImageTranslation.ImageTranslationFailedView\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The argument is passed straight through to
                            // CreateImageTranslationFailedView_773_3 together with this call's own
                            // stack and list.
                            global::DeepL.Views.ImageTranslation.ImageTranslationFailedView global__DeepL_Views_ImageTranslation_ImageTranslationFailedView__19 = CreateImageTranslationFailedView_773_3(iImageTranslationFailedViewModel_740_0, localStack_1_8, localDisposables_1_6);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.ImageTranslation.ImageTranslationFailedView\" instance anymore.");
                            }
                            _disposal_1_5.Push(localStack_1_8);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localDisposables_1_6);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return global__DeepL_Views_ImageTranslation_ImageTranslationFailedView__19;
                        }
                        catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_8, localDisposables_1_6);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // These two are the same cached instances that CefToWpfKeyEventRaiser
                    // receives.
                    global::DeepL.Views.MainWindow.CurrentActiveWindow global__DeepL_Views_MainWindow_CurrentActiveWindow__30 = GetContainerInstanceCurrentActiveWindow_121_0();
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner global__DeepL_Views_Scheduling_DispatcherSchedulerOwner__31 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // Only the two delegates and two shared singletons are passed in; no view or
                    // view model is created at this point.
                    global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView global__DeepL_Views_ImageTranslation_DisplayImageTranslationFailedView__5 = new global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView(global__System_Func__global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__6, global__System_Func__global__DeepL_ViewModels_ImageTranslation_IImageTranslationFailedViewModel__global__DeepL_Views_ImageTranslation_ImageTranslationFailedView__18, global__DeepL_Views_MainWindow_CurrentActiveWindow__30, global__DeepL_Views_Scheduling_DispatcherSchedulerOwner__31);
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can\'t create a \"global::DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView\" instance anymore.");
                    }
                    _disposal_1_5.Push(localStack_1_11);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localDisposables_1_9);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Published after registration; a throw earlier leaves the field null for a
                    // retry.
                    _containerInstanceFieldDisplayImageTranslationFailedView_1_574 = global__DeepL_Views_ImageTranslation_DisplayImageTranslationFailedView__5;
                }
                catch(global::System.Exception _mrmeeseeks_dependencyInjectionException)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _mrmeeseeks_dependencyInjectionException, localStack_1_11, localDisposables_1_9);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_575?.Release();
            }
            // Later callers find the field set and return through the unlocked fast path without
            // waiting.
            _containerInstanceLock_1_575 = null;
            return _containerInstanceFieldDisplayImageTranslationFailedView_1_574;
        }
    }
}
