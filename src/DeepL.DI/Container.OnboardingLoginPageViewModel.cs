/*
 * Extends the container's default transient scope with five lazy getters, each of which builds one
 * page view model at most once per scope and caches it in a field: the onboarding login page, the
 * block-usage wizard page, the onboarding translate-shortcut page, and the empty preferences page,
 * which has two entry points. A getter returns the cached field at once if it is set. Otherwise it
 * waits on that field's lock, checks again, refuses to build if the scope is disposed, pulls
 * shared dependencies from the owning container through Container_214_8, and constructs the page.
 * It then registers the new objects with the scope's and the container's disposal collections and
 * only then publishes the field. All five getters share the scope's disposed flags, its resolution
 * counter and the container's transient-scope disposal lock, so they can run alongside disposal
 * and other getters.
 */
namespace DeepL.DI;

#pragma warning disable

using global::System;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::System.Collections.Concurrent;
using global::MrMeeseeks.DIE;

sealed partial class Container
: global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
{
    sealed partial class DIE_DefaultTransientScope
    : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
    {
        /// <summary>
        /// Lazily creates this scope's single OnboardingLoginPageViewModel and returns it on every
        /// later call. It uses double-checked locking: an unlocked read of the cache field, then a
        /// second read under the lock, so only the first successful caller pays for construction.
        /// If creation fails, the field stays null and the lock stays in place, so a later call
        /// tries again from the start.
        /// </summary>
        global::DeepL.ViewModels.OnboardingWizard.Login.OnboardingLoginPageViewModel GetScopeInstanceOnboardingLoginPageViewModel_599_0()
        {
            // Holds extra disposables meant for the container-wide list; it is handed to the
            // container under its lock on success and to the exception handler on failure.
            global::System.Collections.Generic.List<object> disposals = new global::System.Collections.Generic.List<object>();
            // Collects every object this call creates. On success the whole stack is handed to the
            // scope's disposal collection; on failure it goes to the exception handler instead.
            global::System.Collections.Concurrent.ConcurrentStack<object> scopeInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // Fast path: once the field is set, callers never touch the lock again.
            if (this._scopeInstanceFieldOnboardingLoginPageViewModel_214_19 != null)
            {
                return this._scopeInstanceFieldOnboardingLoginPageViewModel_214_19;
            }
            // The field is copied to a local because a finishing caller sets it to null. That way
            // Wait and Release always act on the same object, and a null copy means creation has
            // already completed.
            var scopeInstanceLock_214_20 = this._scopeInstanceLock_214_20;
            // When the lock is already null, no wait happens; the recheck below then finds the
            // cached instance.
            scopeInstanceLock_214_20?.Wait();
            try
            {
                // A caller that waited while another thread finished creating the instance picks
                // that instance up here instead of building a second one.
                if (this._scopeInstanceFieldOnboardingLoginPageViewModel_214_19 != null)
                {
                    return this._scopeInstanceFieldOnboardingLoginPageViewModel_214_19;
                }
                // Checked before any dependency is fetched, so a disposed scope throws
                // ObjectDisposedException without creating anything.
                if (this.Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.OnboardingWizard.Login.OnboardingLoginPageViewModel\" instance anymore.");
                }
                try
                {
                    // Counts resolutions in flight; the matching decrement in finally runs even
                    // when construction throws, so the count returns to where it started.
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                    // Each of these dependencies comes from the owning container's getters rather
                    // than being built here, so the page shares them with the rest of the
                    // application.
                    global::DeepL.ViewModels.Dialogs.DisplayExternalSites localDisplayExternalSites_772_3 = Container_214_8.GetContainerInstanceDisplayExternalSites_134_0();
                    global::DeepL.Views.Oidc.DisplayOidcLogin localDisplayOidcLogin_775_3 = Container_214_8.GetContainerInstanceDisplayOidcLogin_77_0();
                    global::DeepL.Models.Oidc.CurrentUser localCurrentUser_776_3 = Container_214_8.GetContainerInstanceCurrentUser_44_0();
                    global::DeepL.ViewModels.B2B.BlockUsage.B2BFreeUsageAllowedSpecification localB2BFreeUsageAllowedSpecification_777_3 = Container_214_8.GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0();
                    global::DeepL.Models.Session.SessionManager localSessionManager_779_3 = Container_214_8.GetContainerInstanceSessionManager_111_0();
                    global::DeepL.Views.Oidc.DisplayOidcSignUp localDisplayOidcSignUp_780_3 = Container_214_8.GetContainerInstanceDisplayOidcSignUp_231_0();
                    global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel localCurrentTextsViewModel_1661_3 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    // Unlike the container-held dependencies, the statistics tracker is created
                    // fresh for this page and wraps the container's EventAggregator.
                    global::DeepL.ViewModels.OnboardingWizard.Display.IOnboardingStatisticsTracker localIOnboardingStatisticsTracker_1285_3 = new global::DeepL.ViewModels.OnboardingWizard.OnboardingStatisticsTracker(Container_214_8.GetContainerInstanceEventAggregator_61_0());
                    // Constructor arguments are passed first. CurrentTextsViewModel and
                    // StatisticsTracker are assigned by the object initializer, which runs after
                    // the constructor, so the constructor cannot see them.
                    global::DeepL.ViewModels.OnboardingWizard.Login.OnboardingLoginPageViewModel localOnboardingLoginPageViewModel_770_3 = new global::DeepL.ViewModels.OnboardingWizard.Login.OnboardingLoginPageViewModel(localDisplayExternalSites_772_3, localDisplayOidcLogin_775_3, localCurrentUser_776_3, localB2BFreeUsageAllowedSpecification_777_3, localSessionManager_779_3, localDisplayOidcSignUp_780_3) { CurrentTextsViewModel = localCurrentTextsViewModel_1661_3, StatisticsTracker = localIOnboardingStatisticsTracker_1285_3 };
                    global::DeepL.ViewModels.OnboardingWizard.Login.OnboardingLoginPageViewModel localObjectToBeDisposed0 = localOnboardingLoginPageViewModel_770_3;
                    // Recorded before the second disposed check, so an instance built during a
                    // concurrent disposal is still in scopeInstances when the catch block hands it
                    // on.
                    scopeInstances.Push(localObjectToBeDisposed0);
                    // The scope may have been disposed while dependencies were being fetched;
                    // throwing here sends the fresh instance to the exception handler instead of
                    // caching it in a dead scope.
                    if (this.Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.OnboardingWizard.Login.OnboardingLoginPageViewModel\" instance anymore.");
                    }
                    // The whole per-call stack is pushed as a single entry onto the scope's own
                    // disposal collection.
                    this._disposal_214_5.Push(scopeInstances);
                    // The container's list is shared by all transient scopes, so additions go
                    // through its lock, and Release sits in finally so a failing AddRange cannot
                    // leave the lock held.
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(disposals);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is written last, after both disposal registrations, so a non-null
                    // field means the instance has already been registered.
                    this._scopeInstanceFieldOnboardingLoginPageViewModel_214_19 = localOnboardingLoginPageViewModel_770_3;
                }
                catch (global::System.Exception e)
                {
                    // Whatever failed, the exception returned by
                    // DisposeExceptionHandlingSyncOnly_0_19 is thrown, after that helper receives
                    // this scope, the original exception and the objects created so far.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, scopeInstances, disposals);
                }
                finally
                {
                    // Decremented before ReleaseDisposeAsync_0_21 runs, so that call sees the
                    // counter without this resolution.
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                    // Called after every attempt, successful or not, with the disposed flag, the
                    // updated counter and the scope's releaseDisposeAsync_214_7 value.
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                // Released in finally so waiting callers wake even when creation throws; they then
                // recheck the field and, if it is still null, try to build the page themselves.
                scopeInstanceLock_214_20?.Release();
            }
            // Reached only after a successful build. Clearing the lock sends all later callers
            // through the null-conditional path without blocking. Early returns from inside the
            // try skip this line, but by then another caller has already reached it or soon will.
            this._scopeInstanceLock_214_20 = null;
            // Returns the field rather than the local so every caller receives the one cached
            // instance.
            return this._scopeInstanceFieldOnboardingLoginPageViewModel_214_19;
        }
        /// <summary>
        /// Lazily creates this scope's single BlockUsageWizardPageViewModel, using the same cache
        /// field, lock, disposed checks and registration steps as the login page getter, but with
        /// its own field and lock pair.
        /// </summary>
        global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWizardPageViewModel GetScopeInstanceBlockUsageWizardPageViewModel_601_0()
        {
            global::System.Collections.Generic.List<object> disposals = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> scopeInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (this._scopeInstanceFieldBlockUsageWizardPageViewModel_214_21 != null)
            {
                return this._scopeInstanceFieldBlockUsageWizardPageViewModel_214_21;
            }
            var scopeInstanceLock_214_22 = this._scopeInstanceLock_214_22;
            scopeInstanceLock_214_22?.Wait();
            try
            {
                if (this._scopeInstanceFieldBlockUsageWizardPageViewModel_214_21 != null)
                {
                    return this._scopeInstanceFieldBlockUsageWizardPageViewModel_214_21;
                }
                if (this.Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWizardPageViewModel\" instance anymore.");
                }
                try
                {
                    // Resolution count rises here and falls in finally, as in the other getters.
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                    global::DeepL.ViewModels.Dialogs.DisplayExternalSites localDisplayExternalSites_848_2 = Container_214_8.GetContainerInstanceDisplayExternalSites_134_0();
                    global::DeepL.Views.Oidc.DisplayOidcLogin localDisplayOidcLogin_851_2 = Container_214_8.GetContainerInstanceDisplayOidcLogin_77_0();
                    global::DeepL.ViewModels.B2B.BlockUsage.BlockAccountViewModelFactory volatileBlockAccountViewModelFactory_852_2 = Container_214_8.GetContainerInstanceBlockAccountViewModelFactory_372_0();
                    global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel localCurrentTextsViewModel_1665_2 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner localDispatcherSchedulerOwner_855_2 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // One EventAggregator instance feeds both the content view model and the
                    // statistics tracker below, so the two share it.
                    global::DeepL.Utilities.Events.EventAggregator localEventAggregator_856_2 = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                    global::DeepL.ViewModels.B2B.BlockUsage.B2BFreeUsageAllowedSpecification localB2BFreeUsageAllowedSpecification_858_2 = Container_214_8.GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0();
                    global::DeepL.Models.Oidc.CurrentUser localCurrentUser_859_2 = Container_214_8.GetContainerInstanceCurrentUser_44_0();
                    // The content view model is built here for this page alone, not fetched from
                    // the container. It is pushed onto scopeInstances at once so that it still
                    // reaches the exception handler if a later step in this call throws.
                    global::DeepL.ViewModels.B2B.BlockUsage.IBlockUsageContentViewModel localIBlockUsageContentViewModel_2623_2 = new global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageContentViewModel(localDisplayOidcLogin_851_2, volatileBlockAccountViewModelFactory_852_2, localCurrentTextsViewModel_1665_2, localDispatcherSchedulerOwner_855_2, localEventAggregator_856_2, localB2BFreeUsageAllowedSpecification_858_2, localCurrentUser_859_2);
                    scopeInstances.Push(localIBlockUsageContentViewModel_2623_2);
                    // These two dependencies are container-held like the earlier ones; only the
                    // content view model and the tracker are new per page.
                    global::DeepL.Views.B2B.BlockUsage.DisplayClosePrompt localDisplayClosePrompt_927_2 = Container_214_8.GetContainerInstanceDisplayClosePrompt_317_0();
                    global::DeepL.ViewModels.Theming.UiThemingViewModel localUiThemingViewModel_1033_2 = Container_214_8.GetContainerInstanceUiThemingViewModel_139_0();
                    global::DeepL.ViewModels.OnboardingWizard.Display.IOnboardingStatisticsTracker localIOnboardingStatisticsTracker_1285_2 = new global::DeepL.ViewModels.OnboardingWizard.OnboardingStatisticsTracker(localEventAggregator_856_2);
                    // The page receives the freshly built content view model. Text and tracker
                    // arrive through the object initializer, after the constructor has run.
                    global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWizardPageViewModel localBlockUsageWizardPageViewModel_843_2 = new global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWizardPageViewModel(localDisplayExternalSites_848_2, localIBlockUsageContentViewModel_2623_2, localB2BFreeUsageAllowedSpecification_858_2, localDisplayClosePrompt_927_2, localUiThemingViewModel_1033_2) { CurrentTextsViewModel = localCurrentTextsViewModel_1665_2, StatisticsTracker = localIOnboardingStatisticsTracker_1285_2 };
                    global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWizardPageViewModel localObjectToBeDisposed1 = localBlockUsageWizardPageViewModel_843_2;
                    // Pushed after the content view model, so the stack holds two entries with the
                    // page on top.
                    scopeInstances.Push(localObjectToBeDisposed1);
                    // Same late disposed check as the login page: a scope disposed mid-build sends
                    // both new objects to the exception handler.
                    if (this.Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageWizardPageViewModel\" instance anymore.");
                    }
                    this._disposal_214_5.Push(scopeInstances);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(disposals);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // Published only after both objects are registered with the scope and the
                    // container.
                    this._scopeInstanceFieldBlockUsageWizardPageViewModel_214_21 = localBlockUsageWizardPageViewModel_843_2;
                }
                catch (global::System.Exception e)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, scopeInstances, disposals);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_22?.Release();
            }
            // Cleared only on the successful path, as in the other getters.
            this._scopeInstanceLock_214_22 = null;
            return this._scopeInstanceFieldBlockUsageWizardPageViewModel_214_21;
        }
        /// <summary>
        /// Lazily creates this scope's single OnboardingTranslateShortcutPageViewModel, following
        /// the same cache, lock, disposal-check and registration steps as the other getters.
        /// </summary>
        global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut.OnboardingTranslateShortcutPageViewModel GetScopeInstanceOnboardingTranslateShortcutPageViewModel_603_0()
        {
            global::System.Collections.Generic.List<object> disposals = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> scopeInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (this._scopeInstanceFieldOnboardingTranslateShortcutPageViewModel_214_23 != null)
            {
                return this._scopeInstanceFieldOnboardingTranslateShortcutPageViewModel_214_23;
            }
            var scopeInstanceLock_214_24 = this._scopeInstanceLock_214_24;
            scopeInstanceLock_214_24?.Wait();
            try
            {
                if (this._scopeInstanceFieldOnboardingTranslateShortcutPageViewModel_214_23 != null)
                {
                    return this._scopeInstanceFieldOnboardingTranslateShortcutPageViewModel_214_23;
                }
                if (this.Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut.OnboardingTranslateShortcutPageViewModel\" instance anymore.");
                }
                try
                {
                    // Increment and the finally-side decrement bracket the whole build, so a
                    // throwing constructor still leaves the counter balanced.
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                    global::DeepL.Views.ContextualPopup.DisplayContextualPopup localDisplayContextualPopup_766_2 = Container_214_8.GetContainerInstanceDisplayContextualPopup_63_0();
                    global::DeepL.Utilities.Logging.Logger localLogger_775_3 = Container_214_8.GetContainerInstanceLogger_34_0();
                    // Fetched once and passed both to the page constructor and to the new
                    // statistics tracker, so the two share the same aggregator.
                    global::DeepL.Utilities.Events.EventAggregator localEventAggregator_1101_3 = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner localDispatcherSchedulerOwner_1102_3 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    global::DeepL.Utilities.DateTimeOffsetSource volatileDateTimeOffsetSource_776_3 = Container_214_8.GetContainerInstanceDateTimeOffsetSource_114_0();
                    global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel localCurrentTextsViewModel_1665_3 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    // The shortcut-press view model is built new for this page from the
                    // container's time source and texts. Unlike the block-usage content model, it
                    // is not pushed onto scopeInstances on its own; only the page is.
                    global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut.IOnboardingWizardShortcutPressViewModel localIOnboardingWizardShortcutPressViewModel_2766_3 = new global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut.OnboardingWizardShortcutPressViewModel(volatileDateTimeOffsetSource_776_3, localCurrentTextsViewModel_1665_3);
                    global::DeepL.Models.Oidc.CurrentUserFeatures localCurrentUserFeatures_777_3 = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                    global::DeepL.Views.Localization.CurrentCultureInfo localCurrentCultureInfo_778_3 = Container_214_8.GetContainerInstanceCurrentCultureInfo_39_0();
                    global::DeepL.Models.Session.SessionManager localSessionManager_779_3 = Container_214_8.GetContainerInstanceSessionManager_111_0();
                    global::DeepL.ViewModels.OnboardingWizard.Display.IOnboardingStatisticsTracker localIOnboardingStatisticsTracker_1285_3 = new global::DeepL.ViewModels.OnboardingWizard.OnboardingStatisticsTracker(localEventAggregator_1101_3);
                    // Eight constructor arguments, including the shortcut-press view model above;
                    // texts and tracker follow through the object initializer.
                    global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut.OnboardingTranslateShortcutPageViewModel localOnboardingTranslateShortcutPageViewModel_765_3 = new global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut.OnboardingTranslateShortcutPageViewModel(localDisplayContextualPopup_766_2, localLogger_775_3, localEventAggregator_1101_3, localDispatcherSchedulerOwner_1102_3, localIOnboardingWizardShortcutPressViewModel_2766_3, localCurrentUserFeatures_777_3, localCurrentCultureInfo_778_3, localSessionManager_779_3) { CurrentTextsViewModel = localCurrentTextsViewModel_1665_3, StatisticsTracker = localIOnboardingStatisticsTracker_1285_3 };
                    global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut.OnboardingTranslateShortcutPageViewModel localObjectToBeDisposed2 = localOnboardingTranslateShortcutPageViewModel_765_3;
                    scopeInstances.Push(localObjectToBeDisposed2);
                    // Second disposed check, made after the page is already in scopeInstances, as
                    // in the other getters.
                    if (this.Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut.OnboardingTranslateShortcutPageViewModel\" instance anymore.");
                    }
                    this._disposal_214_5.Push(scopeInstances);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(disposals);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // Field set last, after disposal registration.
                    this._scopeInstanceFieldOnboardingTranslateShortcutPageViewModel_214_23 = localOnboardingTranslateShortcutPageViewModel_765_3;
                }
                catch (global::System.Exception e)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, scopeInstances, disposals);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_24?.Release();
            }
            // Lock dropped for good once the page is cached.
            this._scopeInstanceLock_214_24 = null;
            return this._scopeInstanceFieldOnboardingTranslateShortcutPageViewModel_214_23;
        }
        /// <summary>
        /// One of two entry points for the scope's single EmptyPreferencesPageViewModel. It shares
        /// the cache field _scopeInstanceFieldEmptyPreferencesPageViewModel_214_25 and the lock
        /// _scopeInstanceLock_214_26 with the overload below, so whichever overload finishes first
        /// creates the instance and both return it afterwards. The page is built only from the
        /// container's texts and scheduler owner.
        /// </summary>
        global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel GetScopeInstanceEmptyPreferencesPageViewModel_614_1(global::DeepL.ViewModels.Preferences.Display.ShowPreferencePage showPreferencePage_614_0)
        {
            global::System.Collections.Generic.List<object> disposals = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> scopeInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25 != null)
            {
                return this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25;
            }
            var scopeInstanceLock_214_26 = this._scopeInstanceLock_214_26;
            scopeInstanceLock_214_26?.Wait();
            try
            {
                if (this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25 != null)
                {
                    return this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25;
                }
                // Disposed scopes throw before any container dependency is fetched.
                if (this.Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                    global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel localCurrentTextsViewModel_1665_2 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner localDispatcherSchedulerOwner_854_2 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // Two constructor arguments and no object initializer, so unlike the
                    // onboarding pages it receives no statistics tracker.
                    global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel localEmptyPreferencesPageViewModel_613_2 = new global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel(localCurrentTextsViewModel_1665_2, localDispatcherSchedulerOwner_854_2);
                    global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel localObjectToBeDisposed3 = localEmptyPreferencesPageViewModel_613_2;
                    // The page is the only object this call creates, so scopeInstances holds just
                    // this one entry.
                    scopeInstances.Push(localObjectToBeDisposed3);
                    if (this.Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel\" instance anymore.");
                    }
                    this._disposal_214_5.Push(scopeInstances);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(disposals);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // Once this is set, the overload below also returns this instance through its
                    // own fast path.
                    this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25 = localEmptyPreferencesPageViewModel_613_2;
                }
                catch (global::System.Exception e)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, scopeInstances, disposals);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_26?.Release();
            }
            // Clearing the shared lock also lets the other overload skip waiting.
            this._scopeInstanceLock_214_26 = null;
            return this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25;
        }
        /// <summary>
        /// Second entry point for the same cached EmptyPreferencesPageViewModel. Its body matches
        /// the overload above step for step, including the shared field and lock, so the two
        /// overloads cannot build separate instances within one scope.
        /// </summary>
        global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel GetScopeInstanceEmptyPreferencesPageViewModel_672_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_672_0)
        {
            global::System.Collections.Generic.List<object> disposals = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> scopeInstances = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25 != null)
            {
                return this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25;
            }
            var scopeInstanceLock_214_26 = this._scopeInstanceLock_214_26;
            // Waiting on the same lock as the other overload ensures that only one of them builds
            // the page at a time.
            scopeInstanceLock_214_26?.Wait();
            try
            {
                // Catches the case where the other overload built the instance while this call was
                // waiting.
                if (this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25 != null)
                {
                    return this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25;
                }
                if (this.Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                    global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel localCurrentTextsViewModel_1665_2 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner localDispatcherSchedulerOwner_854_2 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // Built from the same two container-held dependencies as in the other
                    // overload.
                    global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel localEmptyPreferencesPageViewModel_613_2 = new global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel(localCurrentTextsViewModel_1665_2, localDispatcherSchedulerOwner_854_2);
                    global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel localObjectToBeDisposed3 = localEmptyPreferencesPageViewModel_613_2;
                    scopeInstances.Push(localObjectToBeDisposed3);
                    // A scope disposed during construction makes this throw, and the new page then
                    // goes to the exception handler through scopeInstances.
                    if (this.Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel\" instance anymore.");
                    }
                    this._disposal_214_5.Push(scopeInstances);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(disposals);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    // Writes the field shared with the other overload, so both fast paths see the
                    // instance from here on.
                    this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25 = localEmptyPreferencesPageViewModel_613_2;
                }
                catch (global::System.Exception e)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, scopeInstances, disposals);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_26?.Release();
            }
            // Nulling the lock is harmless if the other overload already did so; both read it
            // through a local copy.
            this._scopeInstanceLock_214_26 = null;
            return this._scopeInstanceFieldEmptyPreferencesPageViewModel_214_25;
        }
    }
}
