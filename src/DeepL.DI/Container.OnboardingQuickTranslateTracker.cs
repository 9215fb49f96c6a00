/*
 * Builds objects for the default transient scope of the dependency-injection container. Some
 * factory methods make a fresh tracker or nudge view on every call, while others resolve an
 * interface through a scope-instance getter. The GetScopeInstance methods create one instance per
 * scope lazily: they read the cached field first, then take a per-instance lock, check again, and
 * drop the lock once the instance exists. During each build a resolution counter is raised and
 * lowered, and the disposed flag is checked both before and after construction. The new object's
 * disposal stack is registered with the scope, and container-wide services come from
 * Container_214_8.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using DeepL.Persistence.Option.Handling;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.Assistant.Popup;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.QuickTranslate;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge;
using DeepL.ViewModels.OnboardingWizard;
using DeepL.ViewModels.OnboardingWizard.Display;
using DeepL.ViewModels.Preferences;
using DeepL.Views.MiniDeepL.QuickTranslate.Nudge;
using DeepL.Views.MiniDeepL.QuickWrite.Nudge;
using MrMeeseeks.DIE;
using MrMeeseeks.ResXToViewModelGenerator;

// ReSharper disable RedundantBoolCompare
// ReSharper disable RedundantNameQualifier
// ReSharper disable CheckNamespace
// ReSharper disable ConvertIfToOrExpression
// ReSharper disable InvertIf
// ReSharper disable RedundantExplicitArrayCreation
// ReSharper disable PartialTypeWithSinglePart

namespace DeepL.DI;

internal sealed partial class Container
{
    private sealed partial class DIE_DefaultTransientScope : Container.ITransientScope_1_27
    {
        /// <summary>
        /// Returns a new tracker on every call and caches nothing. It is wired to this scope's
        /// logger and the container-wide event aggregator.
        /// </summary>
        private OnboardingQuickTranslateTracker CreateOnboardingQuickTranslateTracker_909_2(ConcurrentStack<object> concurrentStack_909_0, List<object> list_909_1)
        {
            // The logger comes from a scope-instance getter, while the aggregator comes from the
            // container. Trackers built in this scope therefore receive whatever logger that
            // getter holds for the scope.
            MiniDeepLLogger scopeInstanceMiniDeepLLogger_910_0 = GetScopeInstanceMiniDeepLLogger_910_0();
            global::DeepL.Utilities.Events.EventAggregator containerInstanceEventAggregator_61_0 = Container_214_8.GetContainerInstanceEventAggregator_61_0();
            {
                return new OnboardingQuickTranslateTracker(scopeInstanceMiniDeepLLogger_910_0, containerInstanceEventAggregator_61_0);
            }
        }
        /// <summary>
        /// Resolves the interface through the scope-instance getter instead of constructing a new
        /// object. Every caller in this scope gets what that getter returns.
        /// </summary>
        private IQuickWriteNudgeViewModel CreateIQuickWriteNudgeViewModel_920_2(ConcurrentStack<object> concurrentStack_920_0, List<object> list_920_1)
        {
            {
                return GetScopeInstanceQuickWriteNudgeViewModel_925_0();
            }
        }
        /// <summary>
        /// Builds a new view per call from the view model and window the caller passes in, plus the
        /// container-wide dispatcher scheduler owner.
        /// </summary>
        private QuickWriteNudgeView CreateQuickWriteNudgeView_921_4(IQuickWriteNudgeViewModel iQuickWriteNudgeViewModel_921_0, Window window_921_1, ConcurrentStack<object> concurrentStack_921_2, List<object> list_921_3)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner containerInstanceDispatcherSchedulerOwner_49_0 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            {
                return new QuickWriteNudgeView(iQuickWriteNudgeViewModel_921_0, window_921_1, containerInstanceDispatcherSchedulerOwner_49_0);
            }
        }
        /// <summary>
        /// Resolves the interface through the scope-instance getter, in the same way as the
        /// quick-write nudge view model above.
        /// </summary>
        private IQuickTranslateNudgeViewModel CreateIQuickTranslateNudgeViewModel_923_2(ConcurrentStack<object> concurrentStack_923_0, List<object> list_923_1)
        {
            {
                return GetScopeInstanceQuickTranslateNudgeViewModel_933_0();
            }
        }
        /// <summary>
        /// Builds a new view per call. The caller supplies both the view model and the window
        /// passed to the view's constructor.
        /// </summary>
        private QuickTranslateNudgeView CreateQuickTranslateNudgeView_924_4(IQuickTranslateNudgeViewModel iQuickTranslateNudgeViewModel_924_0, Window window_924_1, ConcurrentStack<object> concurrentStack_924_2, List<object> list_924_3)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner containerInstanceDispatcherSchedulerOwner_49_0 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            {
                return new QuickTranslateNudgeView(iQuickTranslateNudgeViewModel_924_0, window_924_1, containerInstanceDispatcherSchedulerOwner_49_0);
            }
        }
        /// <summary>
        /// The target-language provider interface is served by the scope's target-language view
        /// model, so that view model also acts as the provider.
        /// </summary>
        private IQuickTranslateTargetLanguageProvider CreateIQuickTranslateTargetLanguageProvider_934_2(ConcurrentStack<object> concurrentStack_934_0, List<object> list_934_1)
        {
            {
                return GetScopeInstanceQuickTranslateTargetLanguageViewModel_912_0();
            }
        }
        /// <summary>
        /// The request provider interface is served by the scope's page view model, so changing
        /// that getter changes what request providers receive.
        /// </summary>
        private IQuickTranslateRequestProvider CreateIQuickTranslateRequestProvider_935_2(ConcurrentStack<object> concurrentStack_935_0, List<object> list_935_1)
        {
            {
                return GetScopeInstanceQuickTranslateMiniDeepLPageViewModel_913_0();
            }
        }
        /// <summary>
        /// The translation provider interface is served by the scope's translation view model, not
        /// by a separate object.
        /// </summary>
        private IQuickTranslateTranslationProvider CreateIQuickTranslateTranslationProvider_936_2(ConcurrentStack<object> concurrentStack_936_0, List<object> list_936_1)
        {
            {
                return GetScopeInstanceQuickTranslateTranslationViewModel_911_0();
            }
        }
        /// <summary>
        /// Lazily creates this scope's wizard view model from the page view models given. Only the
        /// call that actually builds the instance uses the argument; any later call returns the
        /// cached instance whatever it passes.
        /// </summary>
        private OnboardingWizardViewModel GetScopeInstanceOnboardingWizardViewModel_421_1(IEnumerable<IOnboardingWizardPageViewModel> iEnumerable_421_0)
        {
            // Both collections are created on every call but only matter on the path that builds
            // the instance. They are handed on for disposal on success or for cleanup on failure.
            List<object> list_421_1 = new List<object>();
            ConcurrentStack<object> concurrentStack_421_2 = new ConcurrentStack<object>();
            // Lock-free fast path. Once the field is set, later calls return here without touching
            // the lock.
            if (_scopeInstanceFieldOnboardingWizardViewModel_214_9 is { } scopeInstance)
            {
                return scopeInstance;
            }

            // The lock field is copied to a local because a successful creation sets the field to
            // null. The null-conditional Wait then skips locking entirely for callers that arrive
            // afterwards.
            var scopeInstanceLock_214_10 = _scopeInstanceLock_214_10;
            scopeInstanceLock_214_10?.Wait();
            try
            {
                // Second check under the lock. Another thread may have built the instance while
                // this one waited, so both threads end up with the same object.
                if (_scopeInstanceFieldOnboardingWizardViewModel_214_9 is { } scopeInstance_1)
                {
                    return scopeInstance_1;
                }

                // Creation is refused once the scope is disposed, before any dependency is
                // resolved.
                if (Disposed_214_2)
                {
                    throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.OnboardingWizard.OnboardingWizardViewModel\" instance anymore.");
                }

                try
                {
                    // Counts resolutions that are in progress, for example 0 before this build, 1
                    // during it and 0 again after the finally block. The finally block passes the
                    // count, together with the disposed flag, to ReleaseDisposeAsync_0_21.
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    // Each wizard view model gets its own new statistics tracker, built over the
                    // container-wide event aggregator.
                    IOnboardingStatisticsTracker onboardingStatisticsTracker_422_1 = new OnboardingStatisticsTracker(Container_214_8.GetContainerInstanceEventAggregator_61_0());
                    global::DeepL.Models.Session.SessionManager containerInstanceSessionManager_111_0 = Container_214_8.GetContainerInstanceSessionManager_111_0();
                    CurrentTextsViewModel containerInstanceCurrentTextsViewModel_40_0 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    // CurrentTextsViewModel is set by an object initializer, so it is assigned
                    // only after the constructor has run. The constructor therefore cannot read
                    // it.
                    OnboardingWizardViewModel onboardingWizardViewModel = new OnboardingWizardViewModel(
                        iEnumerable_421_0,
                        onboardingStatisticsTracker_422_1,
                        containerInstanceSessionManager_111_0)
                    { CurrentTextsViewModel = containerInstanceCurrentTextsViewModel_40_0 };
                    // Pushed so that the stack handed to the scope's disposal, or to the failure
                    // handler, holds the new instance.
                    concurrentStack_421_2.Push(onboardingWizardViewModel);
                    // This second check catches a disposal that began while the constructor ran.
                    // The throw lands in the catch block below, which receives the stack that
                    // already holds the instance.
                    if (Disposed_214_2)
                    {
                        throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.OnboardingWizard.OnboardingWizardViewModel\" instance anymore.");
                    }

                    // Registers this instance's stack with the scope, so disposing the scope
                    // reaches the instance.
                    _disposal_214_5.Push(concurrentStack_421_2);
                    // The container's collection is shared by every scope, so it is changed only
                    // under the container's lock. Releasing in finally keeps a failing AddRange
                    // from leaving that lock held.
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_421_1);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    // The field is assigned last, so any earlier failure leaves it null and the
                    // next call tries to build the instance again.
                    _scopeInstanceFieldOnboardingWizardViewModel_214_9 = onboardingWizardViewModel;
                }
                catch (Exception exception)
                {
                    // Any failure, including the disposed checks above, is passed to
                    // DisposeExceptionHandlingSyncOnly_0_19 with this call's stack and list.
                    // Whatever that call returns is thrown.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_421_2, list_421_1);
                }
                finally
                {
                    // Runs on success and on failure, so the counter always returns to its value
                    // before this build.
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                // Releases the local copy, because the field itself may already be null.
                scopeInstanceLock_214_10?.Release();
            }

            // Only a caller that built the instance, or that got past the second check, reaches
            // this line. Setting the lock field to null sends all later callers straight to the
            // fast path.
            _scopeInstanceLock_214_10 = null;
            return _scopeInstanceFieldOnboardingWizardViewModel_214_9;
        }

        /// <summary>
        /// Lazily creates the scope's assistant view model with the same double-checked pattern as
        /// the wizard above. The display info argument takes effect only in the call that builds
        /// the instance.
        /// </summary>
        private AssistantViewModel GetScopeInstanceAssistantViewModel_436_1(DeepL.ViewModels.Assistant.Display.DisplayAssistantInfo displayAssistantInfo_436_0)
        {
            List<object> list_436_1 = new List<object>();
            ConcurrentStack<object> concurrentStack_436_2 = new ConcurrentStack<object>();
            if (_scopeInstanceFieldAssistantViewModel_214_11 is { } scopeInstance)
            {
                return scopeInstance;
            }

            var scopeInstanceLock_214_12 = _scopeInstanceLock_214_12;
            scopeInstanceLock_214_12?.Wait();
            try
            {
                if (_scopeInstanceFieldAssistantViewModel_214_11 is { } scopeInstance_1)
                {
                    return scopeInstance_1;
                }

                if (Disposed_214_2)
                {
                    throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.AssistantViewModel\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    // The session manager is container-wide and shared with every other instance
                    // built here.
                    global::DeepL.Models.Session.SessionManager containerInstanceSessionManager_111_0 = Container_214_8.GetContainerInstanceSessionManager_111_0();
                    // Constructed while this method's lock is held, so a second thread cannot
                    // build a rival instance.
                    AssistantViewModel assistantViewModel = new AssistantViewModel(displayAssistantInfo_436_0, containerInstanceSessionManager_111_0);
                    concurrentStack_436_2.Push(assistantViewModel);
                    if (Disposed_214_2)
                    {
                        throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.AssistantViewModel\" instance anymore.");
                    }

                    // Registered with the scope only after the post-construction disposed check
                    // has passed.
                    _disposal_214_5.Push(concurrentStack_436_2);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_436_1);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    // The field is set only after both disposal registrations have succeeded.
                    _scopeInstanceFieldAssistantViewModel_214_11 = assistantViewModel;
                }
                catch (Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_436_2, list_436_1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_12?.Release();
            }

            // Later calls skip the lock because the field now holds the instance.
            _scopeInstanceLock_214_12 = null;
            return _scopeInstanceFieldAssistantViewModel_214_11;
        }

        /// <summary>
        /// Lazily creates the scope's preferences view model. The requested page is used only by
        /// the call that builds it, and later calls return the cached instance unchanged.
        /// </summary>
        private PreferencesViewModel GetScopeInstancePreferencesViewModel_532_1(DeepL.ViewModels.Preferences.Display.ShowPreferencePage showPreferencePage_532_0)
        {
            List<object> list_532_1 = new List<object>();
            ConcurrentStack<object> concurrentStack_532_2 = new ConcurrentStack<object>();
            if (_scopeInstanceFieldPreferencesViewModel_214_13 is { } scopeInstance)
            {
                return scopeInstance;
            }

            var scopeInstanceLock_214_14 = _scopeInstanceLock_214_14;
            scopeInstanceLock_214_14?.Wait();
            try
            {
                if (_scopeInstanceFieldPreferencesViewModel_214_13 is { } scopeInstance_1)
                {
                    return scopeInstance_1;
                }

                if (Disposed_214_2)
                {
                    throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.PreferencesViewModel\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    CurrentTextsViewModel containerInstanceCurrentTextsViewModel_40_0 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    // A nested scope-instance getter runs while this method's lock is held, and it
                    // receives the same page argument. It has its own lock and field, so the two
                    // do not block each other.
                    EmptyPreferencesPageViewModel scopeInstanceEmptyPreferencesPageViewModel_614_1 = GetScopeInstanceEmptyPreferencesPageViewModel_614_1(showPreferencePage_532_0);
                    // A new configuration handling object is built for each preferences view model
                    // over the container-wide options repository.
                    DeepL.Models.OptionsHandling.IDialogConfigurationHandling dialogConfigurationConfigurationHandling_72_0 = new DialogConfigurationConfigurationHandling(Container_214_8.GetContainerInstanceOptionsRepository_107_0());
                    // The message box button factory shares the same CurrentTextsViewModel
                    // instance that is passed to the view model.
                    IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory_460_1 = new MessageBoxButtonInfoFactory(containerInstanceCurrentTextsViewModel_40_0);
                    global::DeepL.Utilities.Events.EventAggregator containerInstanceEventAggregator_61_0 = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                    global::DeepL.Views.Dialogs.DisplayMessageBox containerInstanceDisplayMessageBox_133_0 = Container_214_8.GetContainerInstanceDisplayMessageBox_133_0();
                    global::DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory containerInstanceFeatureUsageHistory_68_0 = Container_214_8.GetContainerInstanceFeatureUsageHistory_68_0();
                    // There are eight constructor arguments, and all were resolved before
                    // construction. A failure in any of them reaches the catch block before
                    // anything is pushed or cached.
                    PreferencesViewModel preferencesViewModel = new PreferencesViewModel(
                        showPreferencePage_532_0,
                        containerInstanceCurrentTextsViewModel_40_0,
                        scopeInstanceEmptyPreferencesPageViewModel_614_1,
                        dialogConfigurationConfigurationHandling_72_0,
                        messageBoxButtonInfoFactory_460_1,
                        containerInstanceEventAggregator_61_0,
                        containerInstanceDisplayMessageBox_133_0,
                        containerInstanceFeatureUsageHistory_68_0);
                    // Pushed before the second disposed check, so the failure handler gets the
                    // view model if disposal raced with construction.
                    concurrentStack_532_2.Push(preferencesViewModel);
                    if (Disposed_214_2)
                    {
                        throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.PreferencesViewModel\" instance anymore.");
                    }

                    _disposal_214_5.Push(concurrentStack_532_2);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_532_1);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    // The instance becomes visible only once registration is complete.
                    _scopeInstanceFieldPreferencesViewModel_214_13 = preferencesViewModel;
                }
                catch (Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_532_2, list_532_1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_14?.Release();
            }

            // Only a successful build or the second-check path reaches this line.
            _scopeInstanceLock_214_14 = null;
            return _scopeInstanceFieldPreferencesViewModel_214_13;
        }

        /// <summary>
        /// Lazily creates the scope's assistant view context around the given assistant view model.
        /// The argument matters only on the call that builds the context.
        /// </summary>
        private AssistantViewContext GetScopeInstanceAssistantViewContext_562_1(IAssistantViewModel iAssistantViewModel_562_0)
        {
            List<object> list_562_1 = new List<object>();
            ConcurrentStack<object> concurrentStack_562_2 = new ConcurrentStack<object>();
            if (_scopeInstanceFieldAssistantViewContext_214_15 is { } scopeInstance)
            {
                return scopeInstance;
            }

            var scopeInstanceLock_214_16 = _scopeInstanceLock_214_16;
            scopeInstanceLock_214_16?.Wait();
            try
            {
                if (_scopeInstanceFieldAssistantViewContext_214_15 is { } scopeInstance_1)
                {
                    return scopeInstance_1;
                }

                if (Disposed_214_2)
                {
                    throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.AssistantViewContext\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    CurrentTextsViewModel containerInstanceCurrentTextsViewModel_40_0 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    // The popup menu view model comes from another scope-instance getter fed the
                    // same assistant view model. It is built under its own lock while this one is
                    // held.
                    AssistantPopupMenuViewModel scopeInstanceAssistantPopupMenuViewModel_658_1 = GetScopeInstanceAssistantPopupMenuViewModel_658_1(iAssistantViewModel_562_0);
                    global::DeepL.Models.Session.SessionManager containerInstanceSessionManager_111_0 = Container_214_8.GetContainerInstanceSessionManager_111_0();
                    DeepL.Models.OptionsHandling.IDialogConfigurationHandling dialogConfigurationConfigurationHandling_72_0 = new DialogConfigurationConfigurationHandling(Container_214_8.GetContainerInstanceOptionsRepository_107_0());
                    // Each context gets a new nudge view model from the shared session manager and
                    // a new configuration handling object.
                    IAssistantNudgeViewModel assistantNudgeViewModel_566_1 = new AssistantNudgeViewModel(containerInstanceSessionManager_111_0, dialogConfigurationConfigurationHandling_72_0);
                    // Every member is set by the object initializer. Unlike the other getters
                    // here, this method does not push the new object onto its disposal stack.
                    AssistantViewContext assistantViewContext = new AssistantViewContext { AssistantViewModel = iAssistantViewModel_562_0, CurrentTextsViewModel = containerInstanceCurrentTextsViewModel_40_0, PopupMenuViewModel = scopeInstanceAssistantPopupMenuViewModel_658_1, NudgeViewModel = assistantNudgeViewModel_566_1 };
                    // Checked again after construction, in case the scope was disposed while the
                    // dependencies above were being resolved.
                    if (Disposed_214_2)
                    {
                        throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.AssistantViewContext\" instance anymore.");
                    }

                    // The stack registered here holds nothing this method pushed.
                    _disposal_214_5.Push(concurrentStack_562_2);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_562_1);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    // The field is set last, so a failure anywhere above leaves it null and a
                    // later call retries the build.
                    _scopeInstanceFieldAssistantViewContext_214_15 = assistantViewContext;
                }
                catch (Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_562_2, list_562_1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_16?.Release();
            }

            _scopeInstanceLock_214_16 = null;
            return _scopeInstanceFieldAssistantViewContext_214_15;
        }

        /// <summary>
        /// Lazily creates the scope's feature introduction view model. It takes no arguments, so
        /// every caller in the scope gets the same instance.
        /// </summary>
        private AssistantFeatureIntroductionViewModel GetScopeInstanceAssistantFeatureIntroductionViewModel_598_0()
        {
            List<object> list_598_1 = new List<object>();
            ConcurrentStack<object> concurrentStack_598_2 = new ConcurrentStack<object>();
            if (_scopeInstanceFieldAssistantFeatureIntroductionViewModel_214_17 is { } scopeInstance)
            {
                return scopeInstance;
            }

            var scopeInstanceLock_214_18 = _scopeInstanceLock_214_18;
            scopeInstanceLock_214_18?.Wait();
            try
            {
                if (_scopeInstanceFieldAssistantFeatureIntroductionViewModel_214_17 is { } scopeInstance_1)
                {
                    return scopeInstance_1;
                }

                if (Disposed_214_2)
                {
                    throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeatureIntroduction.Assistant.AssistantFeatureIntroductionViewModel\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_214_6);
                    // All five dependencies are container-wide instances, so nothing built here is
                    // specific to this scope except the view model itself.
                    CurrentTextsViewModel containerInstanceCurrentTextsViewModel_40_0 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                    global::DeepL.Views.Scheduling.DispatcherSchedulerOwner containerInstanceDispatcherSchedulerOwner_49_0 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    global::DeepL.Models.Session.SessionManager containerInstanceSessionManager_111_0 = Container_214_8.GetContainerInstanceSessionManager_111_0();
                    global::DeepL.Utilities.Events.EventAggregator containerInstanceEventAggregator_61_0 = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                    global::DeepL.Views.Preferences.DisplayPreferencesView containerInstanceDisplayPreferencesView_137_0 = Container_214_8.GetContainerInstanceDisplayPreferencesView_137_0();
                    // Constructed under the lock after the first disposed check. A throwing
                    // constructor skips the push and the caching, and goes straight to the failure
                    // handler.
                    AssistantFeatureIntroductionViewModel assistantFeatureIntroductionViewModel = new AssistantFeatureIntroductionViewModel(containerInstanceCurrentTextsViewModel_40_0, containerInstanceDispatcherSchedulerOwner_49_0, containerInstanceSessionManager_111_0, containerInstanceEventAggregator_61_0, containerInstanceDisplayPreferencesView_137_0);
                    // Pushed so that disposing the scope, or the failure path, reaches this
                    // instance.
                    concurrentStack_598_2.Push(assistantFeatureIntroductionViewModel);
                    if (Disposed_214_2)
                    {
                        throw new ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeatureIntroduction.Assistant.AssistantFeatureIntroductionViewModel\" instance anymore.");
                    }

                    // Registered with the scope only after the second disposed check has confirmed
                    // the scope is still live.
                    _disposal_214_5.Push(concurrentStack_598_2);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_598_1);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }

                    // The field is written once here and never reset, so this is the instance
                    // every later call returns.
                    _scopeInstanceFieldAssistantFeatureIntroductionViewModel_214_17 = assistantFeatureIntroductionViewModel;
                }
                catch (Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_598_2, list_598_1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_214_6);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_18?.Release();
            }

            // Clearing the lock field makes every later call return from the fast path without
            // waiting.
            _scopeInstanceLock_214_18 = null;
            return _scopeInstanceFieldAssistantFeatureIntroductionViewModel_214_17;
        }
    }
}
