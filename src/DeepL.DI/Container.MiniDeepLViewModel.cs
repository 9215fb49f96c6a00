/*
 * Resolves four objects that each exist once per transient scope: MiniDeepLViewModel (through two
 * entry points that share one cache), AssistantPopupMenuViewModel,
 * OnboardingWizardTranslateShortcutPageControl and AccessibilityPreferencesPageViewModel. Every
 * resolver follows the same double-checked pattern. It returns the cached scope field if set,
 * otherwise waits on that field's lock and checks again. It refuses to build if the scope is
 * disposed, then gathers dependencies mostly from container-wide getters, constructs the object,
 * registers disposables and stores the result. A shared resolution counter is raised for the
 * duration of each build, and the first successful build clears that type's lock field so later
 * calls skip locking.
 */
#nullable enable
using MrMeeseeks.DIE.Configuration.Attributes;
#pragma warning disable  // Some compiler warning suppression

namespace DeepL.DI
{
    internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27
    {
        private sealed partial class DIE_DefaultTransientScope : global::MrMeeseeks.DIE.IDisposableRange_0_9, ITransientScope_1_27
        {
            /// <summary>
            /// Builds or returns the scope's single MiniDeepLViewModel around the caller's
            /// ContextualPopupRequest. The request matters only on the first successful call. Later
            /// calls, including ones through the parameterless overload below, return the cached
            /// instance and ignore the argument. The request is also passed to the scope's logger
            /// getter and to the container's statistics sender factory getter.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel GetScopeInstanceMiniDeepLViewModel_616_1(global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest contextualPopupRequest_616_0)
            {
                // Two per-call collections. The list is merged into the container-wide transient
                // disposal list. The concurrent stack holds instances owned by this scope and is
                // later pushed as one entry onto the scope's disposal stack. Both go to the
                // exception handler if the build fails.
                var transientDisposable_616_23 = new global::System.Collections.Generic.List<object>();
                var concurrentDisposable_616_24 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Fast path without locking: once the instance is cached, no lock is touched.
                if (!(_scopeInstanceFieldMiniDeepLViewModel_214_27 is null))
                {
                    return _scopeInstanceFieldMiniDeepLViewModel_214_27;
                }
                // The lock field becomes null after the first successful build, so only threads
                // that race the first build can end up waiting here.
                if (!(_scopeInstanceLock_214_28 is null))
                {
                    // Blocks while another thread is building; the outer finally releases the lock
                    // on every exit path, including early returns and exceptions, as long as the
                    // lock field is still set.
                    _scopeInstanceLock_214_28.Wait();
                }
                try
                {
                    // Re-check under the lock: a thread that waited while another finished the
                    // build returns that instance instead of constructing a second one.
                    if (!(_scopeInstanceFieldMiniDeepLViewModel_214_27 is null))
                    {
                        return _scopeInstanceFieldMiniDeepLViewModel_214_27;
                    }
                    // Disposal is checked before any dependency is fetched, so a disposed scope
                    // creates nothing and throws ObjectDisposedException.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel"" instance anymore.");
                    }
                    try
                    {
                        // The counter is raised before dependencies are resolved and lowered in
                        // the finally below, so it stays raised exactly for the duration of this
                        // build, whether it succeeds or throws.
                        _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // Text, display and statistics dependencies are container-wide instances
                        // fetched from the owning container; only the logger comes from this
                        // scope's own getter.
                        global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel global__MrMeeseeks_ResXToViewModelGenerator_CurrentTextsViewModel2 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        global::DeepL.Views.Preferences.DisplayPreferencesView global__DeepL_Views_Preferences_DisplayPreferencesView3 = Container_214_8.GetContainerInstanceDisplayPreferencesView_137_0();
                        global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger global__DeepL_ViewModels_MiniDeepL_MiniDeepLLogger4 = GetScopeInstanceMiniDeepLLogger_686_1(contextualPopupRequest_616_0);
                        global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSenderFactory5 = Container_214_8.GetContainerInstanceMiniDeepLStatisticsSenderFactory_687_1(contextualPopupRequest_616_0);
                        global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel miniDeepLViewModel_214_27 = new global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel(contextualPopupRequest_616_0, global__MrMeeseeks_ResXToViewModelGenerator_CurrentTextsViewModel2, global__DeepL_Views_Preferences_DisplayPreferencesView3, global__DeepL_ViewModels_MiniDeepL_MiniDeepLLogger4, global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSenderFactory5);
                        // The new view model is registered for scope disposal before the second
                        // disposal check. If that check throws, the instance is already in the
                        // stack handed to the exception handler.
                        concurrentDisposable_616_24.Push(miniDeepLViewModel_214_27);
                        // Second disposal check, catching a scope that was disposed while
                        // dependencies were being resolved.
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel"" instance anymore.");
                        }
                        // The whole per-call stack becomes a single entry on the scope's disposal
                        // stack.
                        _disposal_214_5.Push(concurrentDisposable_616_24);
                        // The container's transient disposal list is shared by all scopes, so
                        // additions happen under the container lock, which the finally releases
                        // even if AddRange throws.
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(transientDisposable_616_23);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // The cache is set only after both registrations complete; if anything
                        // above throws, the field stays null and the next call attempts a fresh
                        // build.
                        _scopeInstanceFieldMiniDeepLViewModel_214_27 = miniDeepLViewModel_214_27;
                    }
                    catch (global::System.Exception exception_214_21)
                    {
                        // The utility receives the scope, the exception and both per-call
                        // collections; the exception it returns is what the caller sees.
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_214_21, concurrentDisposable_616_24, transientDisposable_616_23);
                    }
                    finally
                    {
                        // Runs on success and on failure alike, so the counter always drops back.
                        // After that, the disposed flag, the counter and the release handle are
                        // passed to the dispose utility.
                        _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    // Release happens only if the lock field is still set; a thread that waited
                    // during the first build can reach this point after the builder has already
                    // cleared the field.
                    if (!(_scopeInstanceLock_214_28 is null))
                    {
                        _scopeInstanceLock_214_28.Release();
                    }
                }
                // Reached only after a successful build, because early returns and rethrows leave
                // before this line. Clearing the lock field sends every later call straight to the
                // fast path.
                _scopeInstanceLock_214_28 = null;
                return _scopeInstanceFieldMiniDeepLViewModel_214_27;
            }
            /// <summary>
            /// Parameterless overload that constructs its own default ContextualPopupRequest and
            /// uses the parameterless logger and statistics sender factory getters. It shares the
            /// cache field and lock with the overload above. If this one runs first, a later call
            /// with an explicit request returns the instance built around this default request.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel GetScopeInstanceMiniDeepLViewModel_914_0()
            {
                var transientDisposable_914_24 = new global::System.Collections.Generic.List<object>();
                var concurrentDisposable_914_25 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (!(_scopeInstanceFieldMiniDeepLViewModel_214_27 is null))
                {
                    return _scopeInstanceFieldMiniDeepLViewModel_214_27;
                }
                if (!(_scopeInstanceLock_214_28 is null))
                {
                    _scopeInstanceLock_214_28.Wait();
                }
                try
                {
                    if (!(_scopeInstanceFieldMiniDeepLViewModel_214_27 is null))
                    {
                        return _scopeInstanceFieldMiniDeepLViewModel_214_27;
                    }
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel"" instance anymore.");
                    }
                    try
                    {
                        _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // A fresh ContextualPopupRequest is created per build rather than resolved
                        // from the container; it only matters if this call is the one that builds.
                        global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest var__DeepL_ViewModels_ContextualPopup_Display_ContextualPopupRequest_12 = new global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest();
                        global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel global__MrMeeseeks_ResXToViewModelGenerator_CurrentTextsViewModel2 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        global::DeepL.Views.Preferences.DisplayPreferencesView global__DeepL_Views_Preferences_DisplayPreferencesView3 = Container_214_8.GetContainerInstanceDisplayPreferencesView_137_0();
                        // Scope-level logger getter without a request argument, in contrast to the
                        // overload above, which passes its request through.
                        global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger global__DeepL_ViewModels_MiniDeepL_MiniDeepLLogger4 = GetScopeInstanceMiniDeepLLogger_910_0();
                        global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSenderFactory5 = Container_214_8.GetContainerInstanceMiniDeepLStatisticsSenderFactory_930_0();
                        global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel miniDeepLViewModel_214_27 = new global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel(var__DeepL_ViewModels_ContextualPopup_Display_ContextualPopupRequest_12, global__MrMeeseeks_ResXToViewModelGenerator_CurrentTextsViewModel2, global__DeepL_Views_Preferences_DisplayPreferencesView3, global__DeepL_ViewModels_MiniDeepL_MiniDeepLLogger4, global__DeepL_ViewModels_MiniDeepL_Statistics_MiniDeepLStatisticsSenderFactory5);
                        // Registered for disposal before the disposal re-check, as in the other
                        // overload, so a failure from here on includes the view model in the
                        // handler's stack.
                        concurrentDisposable_914_25.Push(miniDeepLViewModel_214_27);
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel"" instance anymore.");
                        }
                        _disposal_214_5.Push(concurrentDisposable_914_25);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(transientDisposable_914_24);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // Stores into the same field the request-taking overload reads, so both
                        // entry points hand out one shared instance per scope.
                        _scopeInstanceFieldMiniDeepLViewModel_214_27 = miniDeepLViewModel_214_27;
                    }
                    catch (global::System.Exception exception_214_21)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_214_21, concurrentDisposable_914_25, transientDisposable_914_24);
                    }
                    finally
                    {
                        _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    if (!(_scopeInstanceLock_214_28 is null))
                    {
                        _scopeInstanceLock_214_28.Release();
                    }
                }
                _scopeInstanceLock_214_28 = null;
                return _scopeInstanceFieldMiniDeepLViewModel_214_27;
            }
            /// <summary>
            /// Builds or returns the scope's AssistantPopupMenuViewModel. The assistant view model
            /// argument goes to the constructor and to the container's ContextualPopupActivator
            /// getter, but only during the first successful build. Later calls return the cached
            /// menu whatever argument they pass.
            /// </summary>
            private global::DeepL.ViewModels.Assistant.Popup.AssistantPopupMenuViewModel GetScopeInstanceAssistantPopupMenuViewModel_658_1(global::DeepL.ViewModels.Assistant.IAssistantViewModel iAssistantViewModel_658_0)
            {
                var transientDisposable_658_25 = new global::System.Collections.Generic.List<object>();
                var concurrentDisposable_658_26 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // This resolver uses its own cache and lock fields, separate from the pair used
                // for MiniDeepLViewModel.
                if (!(_scopeInstanceFieldAssistantPopupMenuViewModel_214_29 is null))
                {
                    return _scopeInstanceFieldAssistantPopupMenuViewModel_214_29;
                }
                if (!(_scopeInstanceLock_214_30 is null))
                {
                    _scopeInstanceLock_214_30.Wait();
                }
                try
                {
                    if (!(_scopeInstanceFieldAssistantPopupMenuViewModel_214_29 is null))
                    {
                        return _scopeInstanceFieldAssistantPopupMenuViewModel_214_29;
                    }
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Assistant.Popup.AssistantPopupMenuViewModel"" instance anymore.");
                    }
                    try
                    {
                        _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        global::DeepL.Models.Session.SessionManager global__DeepL_Models_Session_SessionManager2 = Container_214_8.GetContainerInstanceSessionManager_111_0();
                        global::DeepL.Persistence.Option.Handling.InstancePreferencesHandling global__DeepL_Persistence_Option_Handling_InstancePreferencesHandling3 = Container_214_8.GetContainerInstanceInstancePreferencesHandling_41_0();
                        global::DeepL.Persistence.Option.Handling.ProcessBlacklistHandling global__DeepL_Persistence_Option_Handling_ProcessBlacklistHandling4 = Container_214_8.GetContainerInstanceProcessBlacklistHandling_58_0();
                        // The only dependency getter here that receives the caller's argument; the
                        // other six dependencies take no input.
                        global::DeepL.ViewModels.Assistant.ContextualPopupActivator global__DeepL_ViewModels_Assistant_ContextualPopupActivator5 = Container_214_8.GetContainerInstanceContextualPopupActivator_714_1(iAssistantViewModel_658_0);
                        global::DeepL.Models.Oidc.CurrentUserFeatures global__DeepL_Models_Oidc_CurrentUserFeatures6 = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                        global::DeepL.Utilities.Events.EventAggregator global__DeepL_Utilities_Events_EventAggregator7 = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                        global::DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory global__DeepL_Persistence_FeatureUsageHistory_FeatureUsageHistory8 = Container_214_8.GetContainerInstanceFeatureUsageHistory_68_0();
                        // Unlike the two MiniDeepLViewModel resolvers, the menu is not pushed onto
                        // the concurrent stack before the disposal re-check.
                        global::DeepL.ViewModels.Assistant.Popup.AssistantPopupMenuViewModel assistantPopupMenuViewModel_214_29 = new global::DeepL.ViewModels.Assistant.Popup.AssistantPopupMenuViewModel(iAssistantViewModel_658_0, global__DeepL_Models_Session_SessionManager2, global__DeepL_Persistence_Option_Handling_InstancePreferencesHandling3, global__DeepL_Persistence_Option_Handling_ProcessBlacklistHandling4, global__DeepL_ViewModels_Assistant_ContextualPopupActivator5, global__DeepL_Models_Oidc_CurrentUserFeatures6, global__DeepL_Utilities_Events_EventAggregator7, global__DeepL_Persistence_FeatureUsageHistory_FeatureUsageHistory8);
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Assistant.Popup.AssistantPopupMenuViewModel"" instance anymore.");
                        }
                        _disposal_214_5.Push(concurrentDisposable_658_26);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(transientDisposable_658_25);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // Assigned only after the container lock has been released, so an
                        // exception in the registration steps leaves the menu uncached.
                        _scopeInstanceFieldAssistantPopupMenuViewModel_214_29 = assistantPopupMenuViewModel_214_29;
                    }
                    catch (global::System.Exception exception_214_21)
                    {
                        // Same failure path as the other resolvers: the scope, the exception and
                        // both per-call collections go to the sync-only handler.
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_214_21, concurrentDisposable_658_26, transientDisposable_658_25);
                    }
                    finally
                    {
                        _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    if (!(_scopeInstanceLock_214_30 is null))
                    {
                        _scopeInstanceLock_214_30.Release();
                    }
                }
                // Clears only this type's lock; each other lock field is cleared by its own
                // resolver after that resolver's first successful build.
                _scopeInstanceLock_214_30 = null;
                return _scopeInstanceFieldAssistantPopupMenuViewModel_214_29;
            }
            /// <summary>
            /// Builds or returns the scope's OnboardingWizardTranslateShortcutPageControl around
            /// the given page view model, together with the container's logger, dispatcher
            /// scheduler owner and current culture info. The page view model argument only takes
            /// effect on the first successful build; afterwards the cached control is returned
            /// regardless of the argument.
            /// </summary>
            private global::DeepL.Views.OnboardingWizard.TranslateShortcut.OnboardingWizardTranslateShortcutPageControl GetScopeInstanceOnboardingWizardTranslateShortcutPageControl_671_1(global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut.IOnboardingTranslateShortcutPageViewModel iOnboardingTranslateShortcutPageViewModel_671_0)
            {
                var transientDisposable_671_27 = new global::System.Collections.Generic.List<object>();
                var concurrentDisposable_671_28 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (!(_scopeInstanceFieldOnboardingWizardTranslateShortcutPageControl_214_31 is null))
                {
                    return _scopeInstanceFieldOnboardingWizardTranslateShortcutPageControl_214_31;
                }
                if (!(_scopeInstanceLock_214_32 is null))
                {
                    _scopeInstanceLock_214_32.Wait();
                }
                try
                {
                    if (!(_scopeInstanceFieldOnboardingWizardTranslateShortcutPageControl_214_31 is null))
                    {
                        return _scopeInstanceFieldOnboardingWizardTranslateShortcutPageControl_214_31;
                    }
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.Views.OnboardingWizard.TranslateShortcut.OnboardingWizardTranslateShortcutPageControl"" instance anymore.");
                    }
                    try
                    {
                        _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        global::DeepL.Utilities.Logging.Logger global__DeepL_Utilities_Logging_Logger2 = Container_214_8.GetContainerInstanceLogger_34_0();
                        global::DeepL.Views.Scheduling.DispatcherSchedulerOwner global__DeepL_Views_Scheduling_DispatcherSchedulerOwner3 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                        global::DeepL.Views.Localization.CurrentCultureInfo global__DeepL_Views_Localization_CurrentCultureInfo4 = Container_214_8.GetContainerInstanceCurrentCultureInfo_39_0();
                        // Like the assistant popup menu, the control itself is not pushed onto the
                        // concurrent stack before registration.
                        global::DeepL.Views.OnboardingWizard.TranslateShortcut.OnboardingWizardTranslateShortcutPageControl onboardingWizardTranslateShortcutPageControl_214_31 = new global::DeepL.Views.OnboardingWizard.TranslateShortcut.OnboardingWizardTranslateShortcutPageControl(iOnboardingTranslateShortcutPageViewModel_671_0, global__DeepL_Utilities_Logging_Logger2, global__DeepL_Views_Scheduling_DispatcherSchedulerOwner3, global__DeepL_Views_Localization_CurrentCultureInfo4);
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.Views.OnboardingWizard.TranslateShortcut.OnboardingWizardTranslateShortcutPageControl"" instance anymore.");
                        }
                        _disposal_214_5.Push(concurrentDisposable_671_28);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(transientDisposable_671_27);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // Once set, the fast path at the top returns this control without waiting
                        // on its lock.
                        _scopeInstanceFieldOnboardingWizardTranslateShortcutPageControl_214_31 = onboardingWizardTranslateShortcutPageControl_214_31;
                    }
                    catch (global::System.Exception exception_214_21)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_214_21, concurrentDisposable_671_28, transientDisposable_671_27);
                    }
                    finally
                    {
                        // This finally runs after the catch above has thrown, so the counter is
                        // lowered even while the handler's exception propagates to the caller.
                        _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    if (!(_scopeInstanceLock_214_32 is null))
                    {
                        _scopeInstanceLock_214_32.Release();
                    }
                }
                _scopeInstanceLock_214_32 = null;
                return _scopeInstanceFieldOnboardingWizardTranslateShortcutPageControl_214_31;
            }
            /// <summary>
            /// Builds or returns the scope's AccessibilityPreferencesPageViewModel. The preferences
            /// view model argument is not passed to the page constructor. It only reaches the
            /// container's CultureInfoSettingsViewModel getter, and only during the first
            /// successful build.
            /// </summary>
            private global::DeepL.ViewModels.Preferences.Accessibility.AccessibilityPreferencesPageViewModel GetScopeInstanceAccessibilityPreferencesPageViewModel_674_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_674_0)
            {
                var transientDisposable_674_29 = new global::System.Collections.Generic.List<object>();
                var concurrentDisposable_674_30 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (!(_scopeInstanceFieldAccessibilityPreferencesPageViewModel_214_33 is null))
                {
                    return _scopeInstanceFieldAccessibilityPreferencesPageViewModel_214_33;
                }
                if (!(_scopeInstanceLock_214_34 is null))
                {
                    _scopeInstanceLock_214_34.Wait();
                }
                try
                {
                    if (!(_scopeInstanceFieldAccessibilityPreferencesPageViewModel_214_33 is null))
                    {
                        return _scopeInstanceFieldAccessibilityPreferencesPageViewModel_214_33;
                    }
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Preferences.Accessibility.AccessibilityPreferencesPageViewModel"" instance anymore.");
                    }
                    try
                    {
                        _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        global::DeepL.ViewModels.Theming.UiThemingViewModel global__DeepL_ViewModels_Theming_UiThemingViewModel2 = Container_214_8.GetContainerInstanceUiThemingViewModel_139_0();
                        global::DeepL.ViewModels.Localization.CulturesViewModel global__DeepL_ViewModels_Localization_CulturesViewModel3 = Container_214_8.GetContainerInstanceCulturesViewModel_630_0();
                        global::DeepL.Views.Scheduling.DispatcherSchedulerOwner global__DeepL_Views_Scheduling_DispatcherSchedulerOwner4 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                        // This single CurrentTextsViewModel instance feeds both the page and the
                        // message box button factory created below.
                        global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel global__MrMeeseeks_ResXToViewModelGenerator_CurrentTextsViewModel5 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        global::DeepL.ViewModels.Localization.CultureInfoSettingsViewModel global__DeepL_ViewModels_Localization_CultureInfoSettingsViewModel6 = Container_214_8.GetContainerInstanceCultureInfoSettingsViewModel_730_1(iPreferencesViewModel_674_0);
                        global::DeepL.Utilities.Events.EventAggregator global__DeepL_Utilities_Events_EventAggregator7 = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                        global::DeepL.Views.Dialogs.DisplayMessageBox global__DeepL_Views_Dialogs_DisplayMessageBox8 = Container_214_8.GetContainerInstanceDisplayMessageBox_133_0();
                        // A new button info factory is constructed for each build instead of being
                        // fetched from the container; it is not added to either disposal
                        // collection.
                        global::DeepL.ViewModels.Dialogs.Display.IMessageBoxButtonInfoFactory var__DeepL_ViewModels_Dialogs_Display_IMessageBoxButtonInfoFactory_5 = new global::DeepL.ViewModels.Dialogs.Display.MessageBoxButtonInfoFactory(global__MrMeeseeks_ResXToViewModelGenerator_CurrentTextsViewModel5);
                        global::DeepL.ViewModels.Preferences.Accessibility.AccessibilityPreferencesPageViewModel accessibilityPreferencesPageViewModel_214_33 = new global::DeepL.ViewModels.Preferences.Accessibility.AccessibilityPreferencesPageViewModel(global__DeepL_ViewModels_Theming_UiThemingViewModel2, global__DeepL_ViewModels_Localization_CulturesViewModel3, global__DeepL_Views_Scheduling_DispatcherSchedulerOwner4, global__MrMeeseeks_ResXToViewModelGenerator_CurrentTextsViewModel5, global__DeepL_ViewModels_Localization_CultureInfoSettingsViewModel6, global__DeepL_Utilities_Events_EventAggregator7, global__DeepL_Views_Dialogs_DisplayMessageBox8, var__DeepL_ViewModels_Dialogs_Display_IMessageBoxButtonInfoFactory_5);
                        // Registered before the disposal re-check, so a scope disposed during
                        // construction still hands the page to the exception handler along with
                        // the rest of the stack.
                        concurrentDisposable_674_30.Push(accessibilityPreferencesPageViewModel_214_33);
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException(@"DeepL.DI.Container.DIE_DefaultTransientScope", @"[DIE] This scope ""DeepL.DI.Container.DIE_DefaultTransientScope"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Preferences.Accessibility.AccessibilityPreferencesPageViewModel"" instance anymore.");
                        }
                        _disposal_214_5.Push(concurrentDisposable_674_30);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(transientDisposable_674_29);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // Cached after registration is complete; a failed attempt leaves the field
                        // null, and the next call repeats the whole sequence, including fresh
                        // dependency lookups.
                        _scopeInstanceFieldAccessibilityPreferencesPageViewModel_214_33 = accessibilityPreferencesPageViewModel_214_33;
                    }
                    catch (global::System.Exception exception_214_21)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_214_21, concurrentDisposable_674_30, transientDisposable_674_29);
                    }
                    finally
                    {
                        _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    if (!(_scopeInstanceLock_214_34 is null))
                    {
                        _scopeInstanceLock_214_34.Release();
                    }
                }
                // From here on this page's lock is no longer used; concurrent callers that were
                // already waiting return the cached page set on the line above.
                _scopeInstanceLock_214_34 = null;
                return _scopeInstanceFieldAccessibilityPreferencesPageViewModel_214_33;
            }
        }
    }
}
