/*
 * Configures the DIE container through its attributes and supplies the default transient scope's
 * factory methods for preferences pages, browser and OIDC helpers, and QuickWrite nudge objects.
 * The attributes set constructor and implementation choices, entry-point create functions, and
 * types created at initialization. Each Create method takes caller-supplied values, fetches shared
 * dependencies from the parent container via Container_214_8, and calls a constructor. Objects
 * pushed onto the per-resolution stack are released with the scope. Delegates built in
 * CreateIAppListViewModel_784_3 and CreateTransientScopeQuickWriteNudgeDisplay_884_1 repeat one
 * guard on every call: reject a disposed scope, count the resolution, register disposables, and
 * clean up on failure.
 */
using System.Runtime.CompilerServices;
using System.Windows;

using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;

using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;

using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;

using DeepL.Views;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.SleepMode;

namespace DeepL.DI;

[ConstructorChoice(typeof(ProcessInfo), typeof(int))]
[ConstructorChoice(typeof(TimeSpan), new Type[] { })]
[ImplementationChoice(typeof(ILogger), typeof(Utilities.Logging.Logger))]
[ImplementationChoice(typeof(ICryptography), typeof(HybridCryptographyAesGcm))]
[ContainerInstanceImplementationAggregation(typeof(CurrentTextsViewModel))]
[CreateFunction(typeof(App), "CreateApp")]
[CreateFunction(typeof(IAppRemovalContext), "CreateAppRemovalContext", new Type[] { })]
[CreateFunction(typeof(IAbManageChoosers), "CreateAbManageChoosers")]
[CreateFunction(typeof(IInstallationSourceManager), "CreateInstallationSourceManager", [])]
[InitializedInstances(
    typeof(InitializeLoginTrigger),
    typeof(CefLibraryLoader),
    typeof(OpenTelemetryPerformanceTransactionManager),
    typeof(CultureInfoSettingsViewModel),
    typeof(FeatureGatesManager),
    typeof(WakeUpObserver),
    typeof(BlockUsageListener),
    typeof(TranslatorShortcutObserver),
    typeof(RewriteShortcutObserver),
    typeof(DocTransShortcutObserver),
    typeof(SystemNotificationsListener),
    typeof(OidcNotifier),
    typeof(MainWindowHideAssistantTrigger),
    typeof(NativeMessagingCommunication),
    typeof(NativeMessagingConnectionListener)
)]
internal sealed partial class Container
{
    private sealed partial class DIE_DefaultTransientScope
    {
        /// <summary>
        /// Wraps the caller's view model in a new EmptyPreferencesPageControl on every call. This
        /// method registers nothing on concurrentStack_706_1 or list_706_2, so no disposal
        /// bookkeeping starts here.
        /// </summary>
        private DeepL.Views.Preferences.EmptyPreferencesPageControl CreateEmptyPreferencesPageControl_706_3(DeepL.ViewModels.Preferences.IEmptyPreferencesPageViewModel iEmptyPreferencesPageViewModel_706_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_706_1, global::System.Collections.Generic.List<object> list_706_2)
        {
            return new global::DeepL.Views.Preferences.EmptyPreferencesPageControl(iEmptyPreferencesPageViewModel_706_0);
        }


        /// <summary>
        /// Same shape as the empty page: a new control on every call, built from the given view
        /// model alone, with no disposal registration in this method.
        /// </summary>
        private DeepL.Views.Preferences.Accessibility.AccessibilityPreferencesPageControl CreateAccessibilityPreferencesPageControl_707_3(DeepL.ViewModels.Preferences.Accessibility.IAccessibilityPreferencesPageViewModel iAccessibilityPreferencesPageViewModel_707_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_707_1, global::System.Collections.Generic.List<object> list_707_2)
        {
            return new global::DeepL.Views.Preferences.Accessibility.AccessibilityPreferencesPageControl(iAccessibilityPreferencesPageViewModel_707_0);
        }


        /// <summary>
        /// Unlike most sibling pages, this control also needs the dispatcher scheduler owner. It is
        /// fetched from the parent container on each call and passed as the first constructor
        /// argument, ahead of the view model.
        /// </summary>
        private DeepL.Views.Preferences.FilesAndTranslation.FilesAndTranslationPreferencesPageControl CreateFilesAndTranslationPreferencesPageControl_708_3(DeepL.ViewModels.Preferences.FilesAndTranslation.IFilesAndTranslationPreferencesPageViewModel iFilesAndTranslationPreferencesPageViewModel_708_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_708_1, global::System.Collections.Generic.List<object> list_708_2)
        {
            return new global::DeepL.Views.Preferences.FilesAndTranslation.FilesAndTranslationPreferencesPageControl(this.Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0(), iFilesAndTranslationPreferencesPageViewModel_708_0);
        }


        /// <summary>
        /// Uses the same dispatcher scheduler owner as the files page, but this constructor expects
        /// the view model first and the scheduler owner second.
        /// </summary>
        private DeepL.Views.Preferences.Advanced.AdvancedPreferencesPageControl CreateAdvancedPreferencesPageControl_709_3(DeepL.ViewModels.Preferences.Advanced.IAdvancedPreferencesPageViewModel iAdvancedPreferencesPageViewModel_709_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_709_1, global::System.Collections.Generic.List<object> list_709_2)
        {
            // Fetched before the constructor call so it can be passed in the second position.
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_709_3_10_4 = this.Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            return new global::DeepL.Views.Preferences.Advanced.AdvancedPreferencesPageControl(iAdvancedPreferencesPageViewModel_709_0, dispatcherSchedulerOwner_709_3_10_4);
        }


        /// <summary>
        /// New general page control per call, built only from the supplied view model.
        /// </summary>
        private DeepL.Views.Preferences.General.GeneralPreferencesPageControl CreateGeneralPreferencesPageControl_710_3(DeepL.ViewModels.Preferences.General.IGeneralPreferencesPageViewModel iGeneralPreferencesPageViewModel_710_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_710_1, global::System.Collections.Generic.List<object> list_710_2)
        {
            return new global::DeepL.Views.Preferences.General.GeneralPreferencesPageControl(iGeneralPreferencesPageViewModel_710_0);
        }


        /// <summary>
        /// New keyboard-shortcuts page control per call, built only from the supplied view model.
        /// </summary>
        private DeepL.Views.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageControl CreateKeyboardShortcutsPreferencesPageControl_711_3(DeepL.ViewModels.Preferences.KeyboardShortcuts.IKeyboardShortcutsPreferencesPageViewModel iKeyboardShortcutsPreferencesPageViewModel_711_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_711_1, global::System.Collections.Generic.List<object> list_711_2)
        {
            return new global::DeepL.Views.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageControl(iKeyboardShortcutsPreferencesPageViewModel_711_0);
        }


        /// <summary>
        /// New developer page control per call, built only from the supplied view model.
        /// </summary>
        private DeepL.Views.Preferences.Developer.DeveloperPreferencesPageControl CreateDeveloperPreferencesPageControl_712_3(DeepL.ViewModels.Preferences.Developer.IDeveloperPreferencesPageViewModel iDeveloperPreferencesPageViewModel_712_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_712_1, global::System.Collections.Generic.List<object> list_712_2)
        {
            return new global::DeepL.Views.Preferences.Developer.DeveloperPreferencesPageControl(iDeveloperPreferencesPageViewModel_712_0);
        }


        /// <summary>
        /// Creates one OCR language entry for the given culture. Its two other dependencies come
        /// from the parent container rather than from the caller.
        /// </summary>
        private DeepL.ViewModels.Preferences.FilesAndTranslation.OcrLanguageSettingViewModel CreateOcrLanguageSettingViewModel_745_3(global::System.Globalization.CultureInfo cultureInfo_745_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_745_1, global::System.Collections.Generic.List<object> list_745_2)
        {
            global::DeepL.ViewModels.Localization.Cultures cultures_745_3_3_4 = this.Container_214_8.GetContainerInstanceCultures_220_0();
            // The class attributes declare CurrentTextsViewModel a container instance, so every
            // entry built here receives the same texts view model.
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_745_3_9_5 = this.Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
            global::DeepL.ViewModels.Preferences.FilesAndTranslation.OcrLanguageSettingViewModel ocrLanguageSettingViewModel_745_3 = new global::DeepL.ViewModels.Preferences.FilesAndTranslation.OcrLanguageSettingViewModel(cultureInfo_745_0, cultures_745_3_3_4, currentTextsViewModel_745_3_9_5);
            // Pushing onto the caller's stack puts the entry under the disposal bookkeeping of the
            // resolution that asked for it. That stack is then released together with the scope,
            // not by the caller.
            concurrentStack_745_1.Push(ocrLanguageSettingViewModel_745_3);
            return ocrLanguageSettingViewModel_745_3;
        }


        /// <summary>
        /// Builds an OidcRedirectDetector from the given string and the dispatcher scheduler owner,
        /// and returns it typed as the interface. None of its dependencies are registered on
        /// concurrentStack_774_1.
        /// </summary>
        private DeepL.Views.Oidc.Browser.IOidcRedirectDetector CreateIOidcRedirectDetector_774_3(string string_774_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_774_1, global::System.Collections.Generic.List<object> list_774_2)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_774_3_8_4 = this.Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            global::DeepL.ViewModels.Experiments.AbExperimentsViewModel abExperimentsViewModel_774_3_9_5 = this.Container_214_8.GetContainerInstanceAbExperimentsViewModel_620_0();
            global::DeepL.Utilities.Logging.Logger logger_774_3_16_10 = this.Container_214_8.GetContainerInstanceLogger_34_0();
            global::DeepL.ViewModels.Routing.ServerInformation serverInformation_774_3_17_11 = this.Container_214_8.GetContainerInstanceServerInformation_33_0();
            global::DeepL.ViewModels.OptionsHandling.ReadDeveloperOptionsProxy readDeveloperOptionsProxy_774_3_18_12 = this.Container_214_8.GetContainerInstanceReadDeveloperOptionsProxy_350_0();
            global::DeepL.Models.Proxy.InstanceProxyHandling instanceProxyHandling_774_3_19_13 = this.Container_214_8.GetContainerInstanceInstanceProxyHandling_192_0();
            // A fresh InstanceProxyHandlingViewModel is wrapped around the container's
            // InstanceProxyHandling on every call, so two detectors never share this view model
            // object.
            global::DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel instanceProxyHandlingViewModel_774_3_19_13 = new global::DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel(instanceProxyHandling_774_3_19_13);
            // The five properties are assigned by the object initializer, which the language runs
            // after the constructor returns. Inside its constructor the detector therefore sees
            // only the string and the scheduler owner, and must not read AbExperiments, Logger,
            // ServerInformationViewModel, ReadDeveloperOptionsProxy or
            // InstanceProxyHandlingViewModel there.
            global::DeepL.Views.Oidc.Browser.OidcRedirectDetector oidcRedirectDetector_774_3 = new global::DeepL.Views.Oidc.Browser.OidcRedirectDetector(string_774_0, dispatcherSchedulerOwner_774_3_8_4) { AbExperiments = abExperimentsViewModel_774_3_9_5, Logger = logger_774_3_16_10, ServerInformationViewModel = serverInformation_774_3_17_11, ReadDeveloperOptionsProxy = readDeveloperOptionsProxy_774_3_18_12, InstanceProxyHandlingViewModel = instanceProxyHandlingViewModel_774_3_19_13 };
            return oidcRedirectDetector_774_3;
        }


        /// <summary>
        /// Assembles a keyboard handler for one browser from hidden-menu availability,
        /// developer-tools availability, a key event raiser and the hidden-menu display.
        /// </summary>
        private DeepL.Views.Browser.DeepLKeyboardHandler CreateDeepLKeyboardHandler_775_3(DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_775_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_775_1, global::System.Collections.Generic.List<object> list_775_2)
        {
            global::DeepL.ViewModels.App.AppSpecificPaths appSpecificPaths_775_3_6_3 = this.Container_214_8.GetContainerInstanceAppSpecificPaths_87_0();
            // HiddenMenuAvailable is created new for each handler from the app-specific paths
            // rather than taken from the container.
            global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable hiddenMenuAvailable_775_3_6_3 = new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(appSpecificPaths_775_3_6_3);
            global::DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable browserDeveloperToolsAvailable_775_3_7_4 = this.Container_214_8.GetContainerInstanceBrowserDeveloperToolsAvailable_250_0();
            // Unlike the other lookups in this method, this one receives the browser as an
            // argument, so the raiser is requested for this particular browser.
            global::DeepL.Views.Browser.CefToWpfKeyEventRaiser cefToWpfKeyEventRaiser_775_3_8_3_1 = this.Container_214_8.GetContainerInstanceCefToWpfKeyEventRaiser_693_1(iDeepLBrowser_775_0);
            global::DeepL.Views.HiddenMenu.DisplayHiddenMenu displayHiddenMenu_775_3_9_5 = this.Container_214_8.GetContainerInstanceDisplayHiddenMenu_486_0();
            // Constructor order is browser, hidden-menu availability, developer-tools
            // availability, key event raiser, hidden-menu display.
            return new global::DeepL.Views.Browser.DeepLKeyboardHandler(iDeepLBrowser_775_0, hiddenMenuAvailable_775_3_6_3, browserDeveloperToolsAvailable_775_3_7_4, cefToWpfKeyEventRaiser_775_3_8_3_1, displayHiddenMenu_775_3_9_5);
        }


        /// <summary>
        /// Creates a focus handler for a hosted Windows Forms control inside a WPF window, with the
        /// dispatcher scheduler owner from the parent container.
        /// </summary>
        private DeepL.Views.Browser.DeepLFocusHandler CreateDeepLFocusHandler_776_4(global::System.Windows.Forms.Integration.WindowsFormsHost windowsFormsHost_776_0, global::System.Windows.Window window_776_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_776_2, global::System.Collections.Generic.List<object> list_776_3)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_776_4_13_4 = this.Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            // The constructor takes the window first and the host second, the reverse of this
            // method's parameter order.
            global::DeepL.Views.Browser.DeepLFocusHandler deepLFocusHandler_776_4 = new global::DeepL.Views.Browser.DeepLFocusHandler(window_776_1, windowsFormsHost_776_0, dispatcherSchedulerOwner_776_4_13_4);
            // Registered on the caller's stack so the focus handler is released with the scope's
            // disposal bookkeeping.
            concurrentStack_776_2.Push(deepLFocusHandler_776_4);
            return deepLFocusHandler_776_4;
        }


        /// <summary>
        /// Returns the concrete BlockedAppViewModel behind the interface. It combines the caller's
        /// process info with the blacklist handling and event aggregator taken from the parent
        /// container.
        /// </summary>
        private DeepL.ViewModels.Preferences.Advanced.IBlockedAppViewModel CreateIBlockedAppViewModel_781_3(global::DeepL.Utilities.ProcessInfo processInfo_781_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_781_1, global::System.Collections.Generic.List<object> list_781_2)
        {
            global::DeepL.Persistence.Option.Handling.ProcessBlacklistHandling processBlacklistHandling_781_3_8_3 = this.Container_214_8.GetContainerInstanceProcessBlacklistHandling_58_0();
            global::DeepL.Utilities.Events.EventAggregator eventAggregator_781_3_13_5 = this.Container_214_8.GetContainerInstanceEventAggregator_61_0();
            return new global::DeepL.ViewModels.Preferences.Advanced.BlockedAppViewModel(processInfo_781_0, processBlacklistHandling_781_3_8_3, eventAggregator_781_3_13_5);
        }


        /// <summary>
        /// Builds the app list view model from a sequence of processes. It also receives a factory
        /// delegate that creates one IAppViewModel per ProcessInfo on demand, each through its own
        /// guarded resolution.
        /// </summary>
        private DeepL.ViewModels.Preferences.Advanced.IAppListViewModel CreateIAppListViewModel_784_3(global::System.Collections.Generic.IEnumerable<global::DeepL.Utilities.ProcessInfo> iEnumerable_784_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_784_1, global::System.Collections.Generic.List<object> list_784_2)
        {
            // Both scheduler owners are passed, the dispatcher one first and the app-independent
            // one second, matching the AppListViewModel constructor.
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_784_3_12_4 = this.Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            global::DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner appIndependentSchedulersOwner_784_3_14_5 = this.Container_214_8.GetContainerInstanceAppIndependentSchedulersOwner_46_0();
            global::DeepL.Utilities.Logging.Logger logger_784_3_15_6 = this.Container_214_8.GetContainerInstanceLogger_34_0();
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_784_3_22_7 = this.Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
            // Every call of this delegate runs a complete resolution: it checks disposal, counts
            // itself as in flight, builds the view model, then hands the new objects to the scope
            // and container disposal collections.
            global::System.Func<DeepL.Utilities.ProcessInfo, DeepL.ViewModels.Preferences.Advanced.IAppViewModel> func_820_38_23_8 = (DeepL.Utilities.ProcessInfo processInfo_820_0) =>
            {
                // Each invocation gets its own list and stack, so a failure while building one
                // entry only cleans up that entry's objects.
                global::System.Collections.Generic.List<object> list_820_1 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_820_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Refuses to start on a scope that is already disposed, before the counter is
                // touched.
                if (this.Disposed_214_2) { throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.Advanced.IAppViewModel\" instance anymore."); }
                try
                {
                    // The in-flight counter is raised atomically because the list view model may
                    // invoke the factory from any thread. Two overlapping calls take it from 0 to
                    // 2, and each finally block brings it back down by one.
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                    // The fresh stack and list are passed down, so anything the creation registers
                    // lands in this invocation's collections.
                    global::DeepL.ViewModels.Preferences.Advanced.IAppViewModel iAppViewModel_820_3 = this.CreateIAppViewModel_832_3(processInfo_820_0, concurrentStack_820_2, list_820_1);
                    // Checked again because the scope may have been disposed while the view model
                    // was built. The throw then falls into the catch below, which releases the
                    // half-finished objects instead of returning them.
                    if (this.Disposed_214_2) { throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Preferences.Advanced.IAppViewModel\" instance anymore."); }
                    // Only after both checks pass is the invocation's stack attached to the
                    // scope's disposal collection.
                    this._disposal_214_5.Push(concurrentStack_820_2);
                    // The list goes into the container-level transient disposal list, which every
                    // scope shares, so it is appended only while holding the container's lock. The
                    // finally releases the lock even if AddRange throws.
                    this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try { this.Container_214_8.transientScopeDisposal_1_23.AddRange(list_820_1); }
                    finally { this.Container_214_8.transientScopeDisposalLock_1_24.Release(); }
                    return iAppViewModel_820_3;
                }
                catch (global::System.Exception ex) { throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, concurrentStack_820_2, list_820_1); }
                finally
                {
                    // The decrement in finally runs on success and on failure, so the counter
                    // always returns to its value before the call.
                    global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                    // Passes the disposed flag, the decremented counter and the scope's release
                    // handle to the DIE helper after every resolution, whether it succeeded or
                    // not.
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                }
            };
            // The factory is stored in the list view model, which can call it long after this
            // method has returned. Each such call runs the guarded sequence above.
            global::DeepL.ViewModels.Preferences.Advanced.IAppListViewModel iAppListViewModel_784_3 = new global::DeepL.ViewModels.Preferences.Advanced.AppListViewModel(iEnumerable_784_0, dispatcherSchedulerOwner_784_3_12_4, appIndependentSchedulersOwner_784_3_14_5, logger_784_3_15_6, currentTextsViewModel_784_3_22_7, func_820_38_23_8);
            // The list view model itself joins the caller's stack and is released with the scope.
            concurrentStack_784_1.Push(iAppListViewModel_784_3);
            return iAppListViewModel_784_3;
        }


        /// <summary>
        /// Creates the view for an existing list view model. The dispatcher scheduler owner comes
        /// from the parent container and is passed after the view model.
        /// </summary>
        private DeepL.Views.Preferences.Advanced.AppListView CreateAppListView_785_3(DeepL.ViewModels.Preferences.Advanced.IAppListViewModel iAppListViewModel_785_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_785_1, global::System.Collections.Generic.List<object> list_785_2)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_785_3_7_4 = this.Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
            return new global::DeepL.Views.Preferences.Advanced.AppListView(iAppListViewModel_785_0, dispatcherSchedulerOwner_785_3_7_4);
        }


        /// <summary>
        /// Wraps the given page in a new MiniDeepLPageContext with no other dependencies and no
        /// disposal registration.
        /// </summary>
        private DeepL.Views.MiniDeepL.MiniDeepLPageContext CreateMiniDeepLPageContext_790_3(DeepL.Views.MiniDeepL.IMiniDeepLPage iMiniDeepLPage_790_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_790_1, global::System.Collections.Generic.List<object> list_790_2)
        {
            return new global::DeepL.Views.MiniDeepL.MiniDeepLPageContext(iMiniDeepLPage_790_0);
        }


        /// <summary>
        /// The tuple is handed unchanged to the validator's constructor.
        /// </summary>
        private DeepL.ViewModels.Helper.Valiation.IntStringRangeValidator CreateIntStringRangeValidator_810_3(global::System.Tuple<int, int> tuple_810_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_810_1, global::System.Collections.Generic.List<object> list_810_2)
        {
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_810_3_6_4 = this.Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
            // CurrentTextsViewModel is assigned after the constructor runs, so the validator
            // cannot use it during construction.
            return new global::DeepL.ViewModels.Helper.Valiation.IntStringRangeValidator(tuple_810_0){CurrentTextsViewModel = currentTextsViewModel_810_3_6_4};
        }


        /// <summary>
        /// Resolves to whatever GetContainerInstanceCurrentIdentity_76_0 returns instead of
        /// building a new object, so repeated calls return the container's identity object.
        /// </summary>
        private DeepL.Models.Oidc.Api.ICurrentIdentity CreateICurrentIdentity_816_5(global::IdentityModel.OidcClient.Browser.BrowserOptions browserOptions_816_0, DeepL.ViewModels.Oidc.Browser.IOidcBrowserViewModel iOidcBrowserViewModel_816_1, global::System.Windows.Window window_816_2, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_816_3, global::System.Collections.Generic.List<object> list_816_4)
        {
            global::DeepL.Models.Oidc.Api.ICurrentIdentity iCurrentIdentity_816_5 = this.Container_214_8.GetContainerInstanceCurrentIdentity_76_0();
            return iCurrentIdentity_816_5;
        }


        /// <summary>
        /// Like the identity lookup above, this returns the container's AppInfo instance rather
        /// than constructing one.
        /// </summary>
        private DeepL.Models.App.IAppInfo CreateIAppInfo_817_5(global::IdentityModel.OidcClient.Browser.BrowserOptions browserOptions_817_0, DeepL.ViewModels.Oidc.Browser.IOidcBrowserViewModel iOidcBrowserViewModel_817_1, global::System.Windows.Window window_817_2, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_817_3, global::System.Collections.Generic.List<object> list_817_4)
        {
            global::DeepL.Models.App.IAppInfo iAppInfo_817_5 = this.Container_214_8.GetContainerInstanceAppInfo_45_0();
            return iAppInfo_817_5;
        }


        /// <summary>
        /// A new AppViewModel per process info. This is the method the list view model's factory
        /// delegate calls.
        /// </summary>
        private DeepL.ViewModels.Preferences.Advanced.IAppViewModel CreateIAppViewModel_832_3(global::DeepL.Utilities.ProcessInfo processInfo_832_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_832_1, global::System.Collections.Generic.List<object> list_832_2)
        {
            return new global::DeepL.ViewModels.Preferences.Advanced.AppViewModel(processInfo_832_0);
        }


        /// <summary>
        /// Entry point that builds a QuickWriteNudgeDisplay together with two factories and this
        /// scope. The display can create view models and views later, and it can dispose the scope.
        /// </summary>
        internal global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay CreateTransientScopeQuickWriteNudgeDisplay_884_1(global::System.Collections.Generic.List<object> list_884_0)
        {
            // This stack collects registrations for the display's own resolution and is attached
            // to the scope only after construction succeeds.
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_884_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // Refuses to build the display on a disposed scope.
            if (this.Disposed_214_2) { throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay\" instance anymore."); }
            try
            {
                // Counts the display resolution as in flight until the finally block below runs.
                global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                // Factory for nudge view models. Each call is a separate guarded resolution with
                // its own list and stack, following the same order of steps as the app factory in
                // CreateIAppListViewModel_784_3.
                global::System.Func<DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.IQuickWriteNudgeViewModel> func_907_2_2 = () =>
                {
                    global::System.Collections.Generic.List<object> list__907_0 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack__907_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    // Checked when the display calls the factory, not when the delegate is
                    // created, so a display that outlives its scope gets ObjectDisposedException
                    // here.
                    if (this.Disposed_214_2) { throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.IQuickWriteNudgeViewModel\" instance anymore."); }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                        // Builds the view model into this invocation's own collections.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.IQuickWriteNudgeViewModel iQuickWriteNudgeViewModel__907_2 = this.CreateIQuickWriteNudgeViewModel_920_2(concurrentStack__907_1, list__907_0);
                        // A disposal that happened while the view model was built is turned into
                        // an exception, and the catch then releases what was built.
                        if (this.Disposed_214_2) { throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.IQuickWriteNudgeViewModel\" instance anymore."); }
                        // Attaches the invocation's stack to the scope's disposal collection.
                        this._disposal_214_5.Push(concurrentStack__907_1);
                        // Appends to the shared container-level list under the container's lock,
                        // which is released in finally.
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try { this.Container_214_8.transientScopeDisposal_1_23.AddRange(list__907_0); }
                        finally { this.Container_214_8.transientScopeDisposalLock_1_24.Release(); }
                        return iQuickWriteNudgeViewModel__907_2;
                    }
                    catch (global::System.Exception ex) { throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, concurrentStack__907_1, list__907_0); }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        // Runs after every view model resolution, successful or not, just like the
                        // outer resolution's finally.
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                    }
                };
                // Factory for nudge views. It takes an existing view model and a window, so the
                // display decides which view model and window each new view gets.
                global::System.Func<DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.IQuickWriteNudgeViewModel, global::System.Windows.Window, DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeView> func_907_2_3 = (DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.IQuickWriteNudgeViewModel iQuickWriteNudgeViewModel_907_0, global::System.Windows.Window window_907_1) =>
                {
                    global::System.Collections.Generic.List<object> list__907_2 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack__907_3 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    // Same disposal check as the view model factory, evaluated on every call.
                    if (this.Disposed_214_2) { throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeView\" instance anymore."); }
                    try
                    {
                        // Counts the view resolution separately from any view model resolution
                        // that may be in flight.
                        global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                        // The caller's view model and window are passed first, then this
                        // invocation's stack and list.
                        global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeView quickWriteNudgeView__907_4 = this.CreateQuickWriteNudgeView_921_4(iQuickWriteNudgeViewModel_907_0, window_907_1, concurrentStack__907_3, list__907_2);
                        // A disposal that happened during view construction is turned into an
                        // exception, and the catch releases the half-built view.
                        if (this.Disposed_214_2) { throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeView\" instance anymore."); }
                        // Attaches the view invocation's stack to the scope.
                        this._disposal_214_5.Push(concurrentStack__907_3);
                        // Shared container list again, guarded by the same lock as in the other
                        // factories.
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try { this.Container_214_8.transientScopeDisposal_1_23.AddRange(list__907_2); }
                        finally { this.Container_214_8.transientScopeDisposalLock_1_24.Release(); }
                        return quickWriteNudgeView__907_4;
                    }
                    catch (global::System.Exception ex) { throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, concurrentStack__907_3, list__907_2); }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        // Runs after every view resolution, successful or not.
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                    }
                };
                // Passing the scope itself lets the display dispose it. After that, the disposed
                // checks at the top of both factories reject any further calls.
                global::System.IDisposable iDisposable_907_5 = this;
                // Constructor order is view model factory, view factory, scope.
                global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay quickWriteNudgeDisplay_884_1 = new global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay(func_907_2_2, func_907_2_3, iDisposable_907_5);
                // A disposal during construction is caught here, so no display is returned from a
                // scope that has already been disposed.
                if (this.Disposed_214_2) { throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay\" instance anymore."); }
                // The display's stack joins the scope's disposal collection only after
                // construction and the check above have succeeded.
                this._disposal_214_5.Push(concurrentStack_884_1);
                return quickWriteNudgeDisplay_884_1;
            }
            catch (global::System.Exception ex) { throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, concurrentStack_884_1, null); }
            finally
            {
                // Ends the outer resolution. Resolutions later run through the two factories are
                // counted separately, each while it runs.
                global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                // Runs for the display resolution on success and on failure.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
            }
        }


        /// <summary>
        /// Wraps the shortcut text in a new TextTransformationRequest and returns it through the
        /// interface.
        /// </summary>
        private DeepL.Models.Browser.ITextTransformationRequest CreateITextTransformationRequest_886_3(DeepL.Models.Browser.ShortcutText shortcutText_886_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_886_1, global::System.Collections.Generic.List<object> list_886_2)
        {
            return new global::DeepL.Models.Browser.TextTransformationRequest(shortcutText_886_0);
        }


        /// <summary>
        /// The parameters arrive as string, int, nint, but the constructor takes int, nint, string.
        /// </summary>
        private DeepL.Models.Browser.QuickTranslateShortcutText CreateQuickTranslateShortcutText_887_5(string string_887_0, int int32_887_1, nint intPtr_887_2, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_887_3, global::System.Collections.Generic.List<object> list_887_4)
        {
            // Arguments are reordered for the QuickTranslateShortcutText constructor. Changing
            // either parameter list means keeping this mapping in step.
            return new global::DeepL.Models.Browser.QuickTranslateShortcutText(int32_887_1, intPtr_887_2, string_887_0);
        }
    }
}
