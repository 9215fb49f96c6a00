/*
 * Tears down the default transient scope of Container exactly once and decides which of its
 * resolved objects that teardown covers. ShouldBeDisposed_0_10 picks objects by type for
 * synchronous disposal, and ShouldBeDisposedAsync_0_11 picks none. Dispose and DisposeAsync follow
 * the same order: they atomically set _disposed_214_0, wait until resolutionCounter_214_6 reaches
 * zero, remove this scope from the container's transientScopeDisposal_1_23 collection under the
 * container's lock, and only then pass the scope to DisposeUtility_0_0 for disposal.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.QuickTranslate;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.ViewModels.MiniDeepL.QuickWrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Oidc.Browser;
using DeepL.ViewModels.OnboardingWizard;
using DeepL.ViewModels.OnboardingWizard.Login;
using DeepL.ViewModels.OnboardingWizard.TranslateShortcut;
using DeepL.ViewModels.Preferences;
using DeepL.ViewModels.Preferences.Accessibility;
using DeepL.ViewModels.Preferences.Advanced;
using DeepL.ViewModels.Preferences.Developer;
using DeepL.ViewModels.Preferences.FilesAndTranslation;
using DeepL.ViewModels.Preferences.General;
using DeepL.ViewModels.Preferences.KeyboardShortcuts;
using DeepL.Views;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Oidc.Browser;
using DeepL.Views.SleepMode;

namespace DeepL.DI
{
    [ConstructorChoice(typeof(ProcessInfo), typeof(int))]
    [ConstructorChoice(typeof(TimeSpan))]
    [ImplementationChoice(typeof(ILogger), typeof(Logger))]
    [ImplementationChoice(typeof(ICryptography), typeof(HybridCryptographyAesGcm))]
    [CreateFunction(typeof(App), "CreateApp")]
    [CreateFunction(typeof(IAppRemovalContext), "CreateAppRemovalContext")]
    [CreateFunction(typeof(IAbManageChoosers), "CreateAbManageChoosers")]
    [CreateFunction(typeof(IInstallationSourceManager), "CreateInstallationSourceManager")]
    [ContainerInstanceImplementationAggregation(typeof(CurrentTextsViewModel))]
    [InitializedInstances(typeof(InitializeLoginTrigger), typeof(CefLibraryLoader), typeof(OpenTelemetryPerformanceTransactionManager), typeof(CultureInfoSettingsViewModel), typeof(FeatureGatesManager), typeof(WakeUpObserver), typeof(BlockUsageListener), typeof(TranslatorShortcutObserver), typeof(RewriteShortcutObserver), typeof(DocTransShortcutObserver), typeof(SystemNotificationsListener), typeof(OidcNotifier), typeof(MainWindowHideAssistantTrigger), typeof(NativeMessagingCommunication), typeof(NativeMessagingConnectionListener))]
    sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27, IAsyncDisposable, IDisposable
    {
        private sealed partial class DIE_DefaultTransientScope : IDisposableRange_0_9, Container.ITransientScope_1_27, IAsyncDisposable, IDisposable
        {
            /// <summary>
            /// Returns true only for an instance of one of the listed types and false for anything
            /// else. For example, a MiniDeepLViewModel returns true, but a CurrentTextsViewModel,
            /// which is not listed, returns false. Container.IScope_1_25 is in the list, so any
            /// object implementing it is also selected when this scope is disposed.
            /// </summary>
            bool IDisposableRange_0_9.ShouldBeDisposed_0_10(object disposable)
            {
                return disposable is OnboardingWizardViewModel
                    || disposable is AssistantViewModel
                    || disposable is PreferencesViewModel
                    || disposable is OidcBrowserViewModel
                    || disposable is AssistantFeatureIntroductionViewModel
                    || disposable is OnboardingLoginPageViewModel
                    || disposable is BlockUsageWizardPageViewModel
                    || disposable is OnboardingTranslateShortcutPageViewModel
                    || disposable is EmptyPreferencesPageViewModel
                    || disposable is MiniDeepLViewModel
                    || disposable is BlockUsageContentViewModel
                    || disposable is AccessibilityPreferencesPageViewModel
                    || disposable is FilesAndTranslationPreferencesPageViewModel
                    || disposable is AdvancedPreferencesPageViewModel
                    || disposable is GeneralPreferencesPageViewModel
                    || disposable is KeyboardShortcutsPreferencesPageViewModel
                    || disposable is DeveloperPreferencesPageViewModel
                    || disposable is MiniDeepLLogger
                    || disposable is OidcDeepLBrowser
                    || disposable is BlockedAppsPreferencesViewModel
                    || disposable is EmptyAppBridge
                    || disposable is ProxyPreferencesViewModel
                    || disposable is OcrLanguageSettingViewModel
                    || disposable is DeepLFocusHandler
                    || disposable is AppListViewModel
                    || disposable is ScreenCaptureShortcutPreferenceViewModel
                    || disposable is TranslateShortcutPreferenceViewModel
                    || disposable is RewriteTextShortcutPreferenceViewModel
                    || disposable is QuickWriteMiniDeepLPageViewModel
                    || disposable is QuickTranslateMiniDeepLPageViewModel
                    || disposable is QuickTranslateTranslationViewModel
                    || disposable is RewriteService
                    || disposable is QuickWriteErrorViewModel
                    || disposable is TargetLanguageProvider
                    || disposable is ScreenCaptureShortcutTexts
                    || disposable is TranslateShortcutTexts
                    || disposable is RewriteShortcutTexts
                    || disposable is ShortcutKeysTexts
                    || disposable is QuickWriteNudgeViewModel
                    || disposable is QuickTranslateNudgeViewModel
                    || disposable is Container.IScope_1_25;
            }

            /// <summary>
            /// Returns false for every object, so this check marks nothing in this scope for
            /// async-only disposal.
            /// </summary>
            bool IDisposableRange_0_9.ShouldBeDisposedAsync_0_11(object disposable) => false;

            /// <summary>
            /// Becomes true once either Dispose or DisposeAsync has stored 1 into _disposed_214_0,
            /// and it stays true afterwards.
            /// </summary>
            private bool Disposed_214_2 => _disposed_214_0 is not 0;

            public void Dispose()
            {
                // Interlocked.Exchange writes 1 and returns the previous value in a single atomic
                // step. The first caller reads 0 and goes on, while any later or concurrent call
                // to Dispose or DisposeAsync reads 1 and returns. Teardown therefore runs at most
                // once, even when both methods race.
                if (Interlocked.Exchange(ref _disposed_214_0, 1) is not 0)
                {
                    return;
                }

                // Passes the disposed flag, the resolution counter and releaseDisposeAsync_214_7
                // by reference. The async path shares this same call, so both methods reach the
                // waiting step with the same state.
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                // Busy-waits the calling thread until resolutionCounter_214_6 reads 0. This blocks
                // synchronous disposal before the scope is unregistered or its objects are
                // disposed.
                SpinWait.SpinUntil(() => resolutionCounter_214_6 is 0);
                // Blocks until the container's lock is acquired. The lock is taken only after the
                // wait above, so the wait never happens while holding it.
                Container_214_8.transientScopeDisposalLock_1_24.Wait();

                try
                {
                    // Removes this scope so the container no longer keeps a reference to it.
                    // TrimExcess then shrinks the collection's storage after the removal.
                    Container_214_8.transientScopeDisposal_1_23.Remove(this);
                    Container_214_8.transientScopeDisposal_1_23.TrimExcess();
                }
                finally
                {
                    // Runs from finally, so the lock is released even if Remove or TrimExcess
                    // throws. Otherwise every later scope disposal would block forever on Wait or
                    // WaitAsync.
                    Container_214_8.transientScopeDisposalLock_1_24.Release();
                }

                // Disposes this scope's objects only after the scope has left the container's
                // collection.
                DisposeUtility_0_0.DisposeSyncOnly_0_2(this);
            }

            public async ValueTask DisposeAsync()
            {
                if (Interlocked.Exchange(ref _disposed_214_0, 1) is not 0)
                {
                    return;
                }

                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                // Awaits the task of releaseDisposeAsync_214_7 instead of spinning. The async path
                // thus waits for the same condition without occupying a thread.
                await releaseDisposeAsync_214_7.Task;

                // Uses WaitAsync so a caller waiting on the shared lock is suspended rather than
                // blocked.
                await Container_214_8.transientScopeDisposalLock_1_24.WaitAsync();
                try
                {
                    Container_214_8.transientScopeDisposal_1_23.Remove(this);
                    Container_214_8.transientScopeDisposal_1_23.TrimExcess();
                }
                finally
                {
                    Container_214_8.transientScopeDisposalLock_1_24.Release();
                }

                // Awaits the final disposal, so DisposeAsync completes only once
                // DisposeUtility_0_0.DisposeAsync_0_3 has finished.
                await DisposeUtility_0_0.DisposeAsync_0_3(this);
            }
        }
    }
}
