/*
 * Builds the windows, views, view models and wizard page controls that this transient scope of the
 * DIE container hands out. Most methods combine caller-supplied arguments with shared objects
 * fetched through Container_214_8's GetContainerInstance accessors, and some delegate to
 * GetScopeInstance methods. Every method takes a ConcurrentStack<object> and a List<object> for
 * tracking what it creates, but only CreateIOidcBrowserViewModel_596_3 writes to them. The two
 * lambda factories for MiniDeepLViewContext and OidcDeepLBrowser follow a guarded sequence: check
 * Disposed_214_2, count the resolution in resolutionCounter_214_6, build, check again, then hand
 * the per-call collections to the scope's _disposal_214_5 and the container's locked
 * transientScopeDisposal_1_23.
 */
using System;
using System.Security.Cryptography;
using System.Threading;
using System.Collections.Generic;
using System.Collections.Concurrent;
using CultureInfo = System.Globalization.CultureInfo;
using CancellationTokenSource = System.Threading.CancellationTokenSource;
using Stream = System.IO.Stream;
using MrMeeseeks.DIE;
using System.Diagnostics.CodeAnalysis;
using MrMeeseeks.DIE.Configuration.Attributes;
using global::DeepL.Utilities.Logging;
using global::DeepL.Models.Cryptography;
using global::DeepL.Views;
using global::DeepL.ViewModels.Oidc;
using global::DeepL.Views.Browser.Initialization;
using global::DeepL.Utilities.Performance;
using global::DeepL.ViewModels.Localization;
using global::DeepL.Models.FeatureGates;
using global::DeepL.Views.SleepMode;
using global::DeepL.ViewModels.B2B.BlockUsage;
using global::DeepL.ViewModels.MainWindow;
using global::DeepL.ViewModels.Notifications;
using global::DeepL.Utilities.BrExt;
using global::DeepL.Models.NativeMessaging;
using global::DeepL.Models.ABExperimentation;
using global::DeepL.Utilities.Statsig;
using global::DeepL.Models.App;
using global::DeepL.ViewModels.ContextualPopup.Display;
using global::DeepL.Views.FeatureIntroduction.Assistant;
using global::DeepL.ViewModels.FeatureIntroduction.Assistant;
using global::DeepL.ViewModels.MiniDeepL;
using global::DeepL.Views.MiniDeepL;
using global::DeepL.Views.Helper;
using global::DeepL.Views.Oidc.Browser;
using global::DeepL.ViewModels.Oidc.Browser;
using global::DeepL.ViewModels.OnboardingWizard.Login;
using global::DeepL.Views.OnboardingWizard.Login;
using global::DeepL.Views.B2B.BlockUsage;
using global::DeepL.ViewModels.OnboardingWizard.TranslateShortcut;
using global::DeepL.Views.OnboardingWizard.TranslateShortcut;

namespace DeepL.DI;

    #pragma warning disable 1591
    #pragma warning disable 8019
    #pragma warning disable 0105
    #pragma warning disable CS0612
    #pragma warning disable CS0618
	#pragma warning restore 0105
	#pragma warning restore 1591
	#pragma warning restore 8019
internal sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
{
		private sealed partial class DIE_DefaultTransientScope : IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
		{
			#pragma warning disable CS0618
			/// <summary>
			/// Combines the caller's view model and owner Window with the container-wide
			/// DispatcherSchedulerOwner. The stack and list are not touched, so nothing created
			/// here is recorded for disposal.
			/// </summary>
			[SuppressMessage("Roslyn", "RS0030")]
			private AssistantFeatureIntroductionWindow CreateAssistantFeatureIntroductionWindow_559_4(global::DeepL.ViewModels.FeatureIntroduction.Assistant.IAssistantFeatureIntroductionViewModel iAssistantFeatureIntroductionViewModel_559_0, global::System.Windows.Window window_559_1, ConcurrentStack<object> concurrentStack_559_2, List<object> list_559_3)
			{
				global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_502_10 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
				return new AssistantFeatureIntroductionWindow(iAssistantFeatureIntroductionViewModel_559_0, window_559_1, dispatcherSchedulerOwner_502_10);
			}
			#pragma warning restore CS0618
			#pragma warning disable CS0618
			/// <summary>
			/// Delegates to the scope-level getter, passing along only the popup request. The
			/// disposal collections are ignored.
			/// </summary>
			[SuppressMessage("Roslyn", "RS0030")]
			private IMiniDeepLViewModel CreateIMiniDeepLViewModel_560_3(global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest contextualPopupRequest_560_0, ConcurrentStack<object> concurrentStack_560_1, List<object> list_560_2)
			{
				return GetScopeInstanceMiniDeepLViewModel_616_1(contextualPopupRequest_560_0);
			}
			#pragma warning restore CS0618
			#pragma warning disable CS0618
			[SuppressMessage("Roslyn", "RS0030")]
			private MiniDeepLView CreateMiniDeepLView_561_3(IMiniDeepLViewModel iMiniDeepLViewModel_561_0, ConcurrentStack<object> concurrentStack_561_1, List<object> list_561_2)
			{
				// MiniDeepLView receives this delegate rather than a finished context, so it can
				// ask for a MiniDeepLViewContext later. Each call starts with its own empty list
				// and stack, which keeps one call's tracked objects apart from another's.
				global::System.Func<IMiniDeepLViewModel, MiniDeepLViewContext> func_599_4 = (IMiniDeepLViewModel iMiniDeepLViewModel_656_0) => {
					List<object> list_656_1 = new List<object>();
					ConcurrentStack<object> concurrentStack_656_2 = new ConcurrentStack<object>();
					// Refuses to start once the scope is disposed. At this point nothing has been
					// built and the counter is untouched, so the exception leaves the outer try
					// entirely.
					if (Disposed_214_2)
					{
						throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLViewContext\" instance anymore.");
					}
					try
					{
						// The increment happens before building, and the finally block always
						// undoes it. This way the count covers the whole resolution, including
						// failures.
						global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
						MiniDeepLViewContext transientMiniDeepLViewContext_656_4 = CreateMiniDeepLViewContext_688_3(iMiniDeepLViewModel_656_0, concurrentStack_656_2, list_656_1);
						// Disposal may have started while the context was being built. Throwing
						// here sends control to the catch, which receives the per-call stack and
						// list along with the exception.
						if (Disposed_214_2)
						{
							throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLViewContext\" instance anymore.");
						}
						// The per-call stack is attached to the scope's _disposal_214_5 only after
						// the object was built and the scope was still live.
						_disposal_214_5.Push(concurrentStack_656_2);
						// The container-wide list is shared across resolutions, so AddRange runs
						// only while transientScopeDisposalLock_1_24 is held. The Release in
						// finally frees the lock even if AddRange throws.
						Container_214_8.transientScopeDisposalLock_1_24.Wait();
						try
						{
							Container_214_8.transientScopeDisposal_1_23.AddRange(list_656_1);
						}
						finally
						{
							Container_214_8.transientScopeDisposalLock_1_24.Release();
						}
						return transientMiniDeepLViewContext_656_4;
					}
					catch (global::System.Exception exception_656_3)
					{
						// DisposeExceptionHandlingSyncOnly_0_19 receives this scope, the exception
						// and both per-call collections. The exception it returns is the one
						// rethrown, so the original may reach the caller wrapped or replaced.
						throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_656_3, concurrentStack_656_2, list_656_1);
					}
					finally
					{
						// Runs on success and failure alike. After the decrement,
						// ReleaseDisposeAsync_0_21 is given _disposed_214_0, the counter and
						// releaseDisposeAsync_214_7, so a pending disposal can see how many
						// resolutions are still running.
						global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
						DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
					}
				};
				// These scheduler, window, notification and text objects are fetched from the
				// container each time a MiniDeepLView is built, not held by this scope.
				global::DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner appIndependentSchedulersOwner_473_7 = Container_214_8.GetContainerInstanceAppIndependentSchedulersOwner_46_0();
				global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_502_10 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
				global::DeepL.Views.MainWindow.CurrentActiveWindow currentActiveWindow_481_8 = Container_214_8.GetContainerInstanceCurrentActiveWindow_121_0();
				global::DeepL.ViewModels.Notifications.NotificationsViewModel notificationsViewModel_576_10 = Container_214_8.GetContainerInstanceNotificationsViewModel_445_0();
				global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_503_10 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
				// A new NotificationPresenter is constructed for every MiniDeepLView. It is built
				// from the shared dispatcher, notifications view model and texts view model.
				global::DeepL.Views.Notifications.NotificationPresenter notificationPresenter_573_7 = new global::DeepL.Views.Notifications.NotificationPresenter(dispatcherSchedulerOwner_502_10, notificationsViewModel_576_10, currentTextsViewModel_503_10);
				// The MouseHelper getter takes the view model as an argument, unlike the
				// parameterless container getters above.
				global::DeepL.Views.Helper.MouseHelper mouseHelper_657_1 = Container_214_8.GetContainerInstanceMouseHelper_657_1(iMiniDeepLViewModel_561_0);
				return new MiniDeepLView(iMiniDeepLViewModel_561_0, func_599_4, appIndependentSchedulersOwner_473_7, dispatcherSchedulerOwner_502_10, currentActiveWindow_481_8, notificationPresenter_573_7, mouseHelper_657_1);
			}
			#pragma warning restore CS0618
			#pragma warning disable CS0618
			[SuppressMessage("Roslyn", "RS0030")]
			private OidcView CreateOidcView_595_4(global::IdentityModel.OidcClient.Browser.BrowserOptions browserOptions_595_0, IOidcBrowserViewModel iOidcBrowserViewModel_595_1, ConcurrentStack<object> concurrentStack_595_2, List<object> list_595_3)
			{
				// Follows the same guarded sequence as the MiniDeepLViewContext factory, but for
				// OidcDeepLBrowser. The delegate's parameter order is (view model, options,
				// window), while CreateOidcDeepLBrowser_702_5 is called with options first and
				// then the view model, so the arguments are reordered here.
				global::System.Func<IOidcBrowserViewModel, global::IdentityModel.OidcClient.Browser.BrowserOptions, global::System.Windows.Window, OidcDeepLBrowser> func_668_4 = new global::System.Func<IOidcBrowserViewModel, global::IdentityModel.OidcClient.Browser.BrowserOptions, global::System.Windows.Window, OidcDeepLBrowser>((IOidcBrowserViewModel iOidcBrowserViewModel_667_0, global::IdentityModel.OidcClient.Browser.BrowserOptions browserOptions_667_1, global::System.Windows.Window window_667_2) => {
					List<object> list_667_3 = new List<object>();
					ConcurrentStack<object> concurrentStack_667_4 = new ConcurrentStack<object>();
					if (Disposed_214_2)
					{
						throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.OidcDeepLBrowser\" instance anymore.");
					}
					try
					{
						global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
						OidcDeepLBrowser transientOidcDeepLBrowser_667_5 = CreateOidcDeepLBrowser_702_5(browserOptions_667_1, iOidcBrowserViewModel_667_0, window_667_2, concurrentStack_667_4, list_667_3);
						if (Disposed_214_2)
						{
							throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.OidcDeepLBrowser\" instance anymore.");
						}
						_disposal_214_5.Push(concurrentStack_667_4);
						Container_214_8.transientScopeDisposalLock_1_24.Wait();
						try
						{
							Container_214_8.transientScopeDisposal_1_23.AddRange(list_667_3);
						}
						finally
						{
							Container_214_8.transientScopeDisposalLock_1_24.Release();
						}
						return transientOidcDeepLBrowser_667_5;
					}
					catch (global::System.Exception exception_667_4)
					{
						throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_667_4, concurrentStack_667_4, list_667_3);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
						DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
					}
				});
				// The UiTestManager and CurrentActiveWindow come from the container. The OidcView
				// also receives the browser factory above, so it can create OidcDeepLBrowser
				// instances with a window of its choosing.
				global::DeepL.Utilities.UiTest.UiTestManager uiTestManager_490_8 = Container_214_8.GetContainerInstanceUiTestManager_97_0();
				global::DeepL.Views.MainWindow.CurrentActiveWindow currentActiveWindow_481_8 = Container_214_8.GetContainerInstanceCurrentActiveWindow_121_0();
				return new OidcView(iOidcBrowserViewModel_595_1, browserOptions_595_0, func_668_4, uiTestManager_490_8, currentActiveWindow_481_8);
			}
			#pragma warning restore CS0618
			#pragma warning disable CS0618
			/// <summary>
			/// Creates a fresh OidcBrowserViewModel on every call from the given string plus five
			/// container-wide objects: current user, dispatcher, texts, app and external-site
			/// display.
			/// </summary>
			[SuppressMessage("Roslyn", "RS0030")]
			private IOidcBrowserViewModel CreateIOidcBrowserViewModel_596_3(string string_596_0, ConcurrentStack<object> concurrentStack_596_1, List<object> list_596_2)
			{
				global::DeepL.Models.Oidc.CurrentUser currentUser_296_9 = Container_214_8.GetContainerInstanceCurrentUser_44_0();
				global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_502_10 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
				global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_503_10 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
				global::DeepL.Views.App app_480_6 = Container_214_8.GetContainerInstanceApp_26_0();
				global::DeepL.ViewModels.Dialogs.DisplayExternalSites displayExternalSites_294_9 = Container_214_8.GetContainerInstanceDisplayExternalSites_134_0();
				var temporaryRuleNullReplacement_596_1 = new OidcBrowserViewModel(string_596_0, currentUser_296_9, dispatcherSchedulerOwner_502_10, currentTextsViewModel_503_10, app_480_6, displayExternalSites_294_9);
				// This is the only method here that records its result on the caller's stack. When
				// that stack belongs to a guarded factory call, it ends up pushed onto
				// _disposal_214_5 after a successful resolution, or passed to
				// DisposeExceptionHandlingSyncOnly_0_19 on failure.
				concurrentStack_596_1.Push(temporaryRuleNullReplacement_596_1);
				return temporaryRuleNullReplacement_596_1;
			}
			#pragma warning restore CS0618
			#pragma warning disable CS0618
			/// <summary>
			/// Wraps the given login page view model in a new control and takes nothing from the
			/// container.
			/// </summary>
			[SuppressMessage("Roslyn", "RS0030")]
			private OnboardingWizardLoginPageControl CreateOnboardingWizardLoginPageControl_644_3(IOnboardingLoginPageViewModel iOnboardingLoginPageViewModel_644_0, ConcurrentStack<object> concurrentStack_644_1, List<object> list_644_2)
			{
				return new OnboardingWizardLoginPageControl(iOnboardingLoginPageViewModel_644_0);
			}
			#pragma warning restore CS0618
			#pragma warning disable CS0618
			/// <summary>
			/// Same as the login page: a new control around the caller's view model, with the
			/// disposal collections unused.
			/// </summary>
			[SuppressMessage("Roslyn", "RS0030")]
			private BlockUsageOnboardingWizardPageControl CreateBlockUsageOnboardingWizardPageControl_645_3(IBlockUsageWizardPageViewModel iBlockUsageWizardPageViewModel_645_0, ConcurrentStack<object> concurrentStack_645_1, List<object> list_645_2)
			{
				return new BlockUsageOnboardingWizardPageControl(iBlockUsageWizardPageViewModel_645_0);
			}
			#pragma warning restore CS0618
			#pragma warning disable CS0618
			/// <summary>
			/// Unlike the two page controls above, this one comes from a scope-level getter instead
			/// of direct construction.
			/// </summary>
			[SuppressMessage("Roslyn", "RS0030")]
			private OnboardingWizardTranslateShortcutPageControl CreateOnboardingWizardTranslateShortcutPageControl_646_3(IOnboardingTranslateShortcutPageViewModel iOnboardingTranslateShortcutPageViewModel_646_0, ConcurrentStack<object> concurrentStack_646_1, List<object> list_646_2)
			{
				return GetScopeInstanceOnboardingWizardTranslateShortcutPageControl_671_1(iOnboardingTranslateShortcutPageViewModel_646_0);
			}
			#pragma warning restore CS0618
			#pragma warning disable CS0618
			/// <summary>
			/// Called by the lambda factory in CreateMiniDeepLView_561_3. Because it neither pushes
			/// to the stack nor adds to the list, the collections that factory later registers for
			/// disposal stay empty for this type.
			/// </summary>
			[SuppressMessage("Roslyn", "RS0030")]
			private MiniDeepLViewContext CreateMiniDeepLViewContext_688_3(IMiniDeepLViewModel iMiniDeepLViewModel_688_0, ConcurrentStack<object> concurrentStack_688_1, List<object> list_688_2)
			{
				return GetScopeInstanceMiniDeepLViewContext_713_1(iMiniDeepLViewModel_688_0);
			}
			#pragma warning restore CS0618
		}
}
