/*
 * Builds objects for callers through the MrMeeseeks.DIE container: a DocTrans keyboard handler, a
 * focus handler, the current identity and the app info. Each outer method wraps a numbered inner
 * Create method in the same protocol. It rejects the call if the container is already disposed,
 * raises the shared resolutionCounter_1_21, builds the object while gathering disposables into two
 * per-call collections, and checks Disposed_1_2 again. On success it hands those collections to
 * the container-wide stores _disposal_1_5 and transientScopeDisposal_1_23. In a finally it lowers
 * the counter and calls the release helper. The nested default transient scope keeps its own
 * disposal stores and counter, plus a nullable field and a semaphore for each scoped instance
 * type.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.FeatureGates;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities;
using DeepL.Utilities.Logging;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;

#pragma warning disable CS1591
#pragma warning restore CS1591

namespace DeepL.DI;

// These attributes configure the MrMeeseeks.DIE container. ImplementationChoice binds
// ICryptography to HybridCryptographyAesGcm and ILogger to Logger. ConstructorChoice picks the
// ProcessInfo constructor that takes one int and the TimeSpan constructor with no parameters.
// CreateFunction declares the named entry functions, such as CreateApp. InitializedInstances lists
// the observers, listeners, loaders and managers to set up as initialized instances. The class
// also implements the transient scope interface, so the container serves as a scope itself.
[ContainerInstanceImplementationAggregation(typeof(CurrentTextsViewModel))]
[ConstructorChoice(typeof(ProcessInfo), typeof(int))]
[ConstructorChoice(typeof(TimeSpan))]
[ImplementationChoice(typeof(Models.Cryptography.ICryptography), typeof(Models.Cryptography.HybridCryptographyAesGcm))]
[ImplementationChoice(typeof(ILogger), typeof(Logger))]
[CreateFunction(typeof(DeepL.Views.App), "CreateApp")]
[CreateFunction(typeof(DeepL.Views.IAppRemovalContext), "CreateAppRemovalContext")]
[CreateFunction(typeof(Models.ABExperimentation.IAbManageChoosers), "CreateAbManageChoosers")]
[CreateFunction(typeof(Models.App.IInstallationSourceManager), "CreateInstallationSourceManager")]
[InitializedInstances(
    typeof(DeepL.ViewModels.Oidc.InitializeLoginTrigger),
    typeof(DeepL.Views.Browser.Initialization.CefLibraryLoader),
    typeof(DeepL.Utilities.Performance.OpenTelemetryPerformanceTransactionManager),
    typeof(DeepL.ViewModels.Localization.CultureInfoSettingsViewModel),
    typeof(FeatureGatesManager),
    typeof(DeepL.Views.SleepMode.WakeUpObserver),
    typeof(DeepL.ViewModels.B2B.BlockUsage.BlockUsageListener),
    typeof(DeepL.ViewModels.MainWindow.TranslatorShortcutObserver),
    typeof(DeepL.ViewModels.MainWindow.RewriteShortcutObserver),
    typeof(DeepL.ViewModels.MainWindow.DocTransShortcutObserver),
    typeof(DeepL.ViewModels.Notifications.SystemNotificationsListener),
    typeof(DeepL.ViewModels.Oidc.OidcNotifier),
    typeof(DeepL.ViewModels.MainWindow.MainWindowHideAssistantTrigger),
    typeof(DeepL.Utilities.BrExt.NativeMessagingCommunication),
    typeof(DeepL.Models.NativeMessaging.NativeMessagingConnectionListener))]
internal sealed partial class Container : MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, System.IAsyncDisposable, System.IDisposable
{
    // Returns a DocTransKeyboardHandler bound to the browser the caller passes in; that browser is
    // forwarded to the inner method and is not resolved from the container. The protocol laid out
    // in this method is repeated unchanged by every other resolution method below, so a change to
    // one belongs in all of them.
    private DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler CreateDocTransKeyboardHandler(DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_574_0)
    {
        // Gathers the transient-scope instances created during this one resolution. They reach the
        // shared transientScopeDisposal_1_23 only after a successful build; on failure they go to
        // the exception helper instead.
        List<object>? transientScopeInstances = new();
        // Groups the disposables created by this resolution. On success the whole stack is pushed
        // as one entry onto _disposal_1_5, so each resolution's objects stay together.
        System.Collections.Concurrent.ConcurrentStack<object>? resolutionScopeDisposal = new();
        // This first check sits outside the try. A throw here therefore skips the finally, and the
        // counter is never lowered for an increment that never happened.
        if (Disposed_1_2)
        {
            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler\" instance anymore.");
        }

        // Everything from the counter increment to the return sits in this try. Any failure then
        // reaches the catch, and the counter is lowered in the finally.
        try
        {
            // Counts resolutions in progress. With two concurrent calls the value is 2, and it
            // returns to 0 once both finally blocks have run.
            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            // The inner method fills both per-call collections as it builds the object graph.
            DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler docTransKeyboardHandler = CreateDocTransKeyboardHandler_628_3(iDeepLBrowser_574_0, resolutionScopeDisposal, transientScopeInstances);
            // Catches a disposal that happened while the object was being built. Because this
            // throw is inside the try, the catch passes the collections that are already filled to
            // the dispose helper instead of adding them to a container that is shutting down.
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler\" instance anymore.");
            }

            // Ownership of this resolution's disposables moves to the container only here, after
            // the second disposed check has passed.
            _disposal_1_5.Push(resolutionScopeDisposal);
            // The shared list can be reached by concurrent resolutions, so the merge runs under
            // this lock. The matching Release sits in a finally, so the lock is freed even if
            // AddRange throws.
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(transientScopeInstances);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }

            // The return value is fixed here, but the finally still runs, lowering the counter and
            // calling the release helper, before the caller receives it.
            return docTransKeyboardHandler;
        }
        catch (System.Exception e)
        {
            // Covers failures from the inner build, from the second disposed check, and from the
            // push or merge. The helper receives the container, the exception and both per-call
            // collections, and its result is what gets thrown.
            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionScopeDisposal, transientScopeInstances);
        }
        finally
        {
            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            // Called after the decrement, so the helper sees a count that no longer includes this
            // resolution. It gets the disposed flag and the counter by reference, together with
            // the release signal.
            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    // Returns a DeepLFocusHandler for a WPF window and its WindowsFormsHost, both supplied by the
    // caller. It follows the same counter, double disposed check and disposal hand-off sequence as
    // the keyboard handler method above.
    private DeepL.Views.Browser.DeepLFocusHandler CreateDeepLFocusHandler(System.Windows.Window window_575_0, System.Windows.Forms.Integration.WindowsFormsHost windowsFormsHost_575_1)
    {
        List<object>? transientScopeInstances = new();
        System.Collections.Concurrent.ConcurrentStack<object>? resolutionScopeDisposal = new();
        if (Disposed_1_2)
        {
            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
        }

        try
        {
            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            // The inner method takes the host before the window, the reverse of this method's
            // parameter order. Since the two parameter types differ, swapping them back would not
            // compile.
            DeepL.Views.Browser.DeepLFocusHandler deepLFocusHandler = CreateDeepLFocusHandler_626_4(windowsFormsHost_575_1, window_575_0, resolutionScopeDisposal, transientScopeInstances);
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
            }

            _disposal_1_5.Push(resolutionScopeDisposal);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(transientScopeInstances);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }

            return deepLFocusHandler;
        }
        catch (System.Exception e)
        {
            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionScopeDisposal, transientScopeInstances);
        }
        finally
        {
            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    // Resolves ICurrentIdentity through CreateICurrentIdentity_334_2 using the standard protocol.
    // ResolveCurrentIdentity below has an identical body, so the two must be changed together or
    // they will diverge.
    private ICurrentIdentity CreateCurrentIdentity()
    {
        List<object>? transientScopeInstances = new();
        System.Collections.Concurrent.ConcurrentStack<object>? resolutionScopeDisposal = new();
        if (Disposed_1_2)
        {
            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
        }

        try
        {
            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            // Takes no caller arguments. The two per-call collections are the only extra inputs
            // the inner method needs.
            ICurrentIdentity iCurrentIdentity = CreateICurrentIdentity_334_2(resolutionScopeDisposal, transientScopeInstances);
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
            }

            _disposal_1_5.Push(resolutionScopeDisposal);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(transientScopeInstances);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }

            return iCurrentIdentity;
        }
        catch (System.Exception e)
        {
            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionScopeDisposal, transientScopeInstances);
        }
        finally
        {
            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    // Resolves IAppInfo through CreateIAppInfo_269_2 using the standard protocol. ResolveAppInfo
    // has the same body, so the two must stay in step.
    private DeepL.Models.App.IAppInfo CreateAppInfo()
    {
        List<object>? transientScopeInstances = new();
        System.Collections.Concurrent.ConcurrentStack<object>? resolutionScopeDisposal = new();
        if (Disposed_1_2)
        {
            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
        }

        try
        {
            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            DeepL.Models.App.IAppInfo iAppInfo = CreateIAppInfo_269_2(resolutionScopeDisposal, transientScopeInstances);
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
            }

            _disposal_1_5.Push(resolutionScopeDisposal);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(transientScopeInstances);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }

            return iAppInfo;
        }
        catch (System.Exception e)
        {
            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionScopeDisposal, transientScopeInstances);
        }
        finally
        {
            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    // Same steps and same inner call as CreateCurrentIdentity. Only the method name differs.
    private ICurrentIdentity ResolveCurrentIdentity()
    {
        List<object>? transientScopeInstances = new();
        System.Collections.Concurrent.ConcurrentStack<object>? resolutionScopeDisposal = new();
        if (Disposed_1_2)
        {
            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
        }

        try
        {
            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            ICurrentIdentity iCurrentIdentity = CreateICurrentIdentity_334_2(resolutionScopeDisposal, transientScopeInstances);
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
            }

            _disposal_1_5.Push(resolutionScopeDisposal);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(transientScopeInstances);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }

            return iCurrentIdentity;
        }
        catch (System.Exception e)
        {
            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionScopeDisposal, transientScopeInstances);
        }
        finally
        {
            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    // Same steps and same inner call as CreateAppInfo. Only the method name differs.
    private DeepL.Models.App.IAppInfo ResolveAppInfo()
    {
        List<object>? transientScopeInstances = new();
        System.Collections.Concurrent.ConcurrentStack<object>? resolutionScopeDisposal = new();
        if (Disposed_1_2)
        {
            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
        }

        try
        {
            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
            DeepL.Models.App.IAppInfo iAppInfo = CreateIAppInfo_269_2(resolutionScopeDisposal, transientScopeInstances);
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
            }

            _disposal_1_5.Push(resolutionScopeDisposal);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                transientScopeDisposal_1_23.AddRange(transientScopeInstances);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }

            return iAppInfo;
        }
        catch (System.Exception e)
        {
            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, resolutionScopeDisposal, transientScopeInstances);
        }
        finally
        {
            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
        }
    }

    private sealed partial class DIE_DefaultTransientScope : MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, System.IAsyncDisposable, System.IDisposable
    {
        /// <summary>
        /// Release signal for this scope, the counterpart of the container's
        /// releaseDisposeAsync_1_22 that is passed to the release helper.
        /// </summary>
        private readonly TaskCompletionSource<int> releaseDisposeAsync_214_7 = new();
        /// <summary>
        /// Holds the scope's async-disposable objects. A ConcurrentBag allows adds from several
        /// threads without a separate lock.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentBag<IAsyncDisposable> concurrentBag_214_4 = new();
        /// <summary>
        /// Holds the scope's synchronously disposable objects, kept apart from the async ones
        /// above.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentBag<IDisposable> concurrentBag_214_3 = new();
        /// <summary>
        /// Disposed flag for this scope. It is an int rather than a bool, matching the container's
        /// _disposed_1_0, which the release helper takes by reference.
        /// </summary>
        private int _disposed_214_0;
        /// <summary>
        /// Stack of per-resolution disposal stacks, mirroring the container's _disposal_1_5: each
        /// entry is one resolution's group of disposables.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentStack<System.Collections.Concurrent.ConcurrentStack<object>> _disposal_214_5 = new();
        /// <summary>
        /// Number of resolutions running in this scope, the counterpart of resolutionCounter_1_21.
        /// </summary>
        private int resolutionCounter_214_6;
        /// <summary>
        /// This and each following nullable _scopeInstanceField starts out null. Each one is
        /// declared next to its own SemaphoreSlim created with an initial count of one, so each
        /// semaphore admits a single holder at a time.
        /// </summary>
        private DeepL.ViewModels.OnboardingWizard.OnboardingWizardViewModel? _scopeInstanceFieldOnboardingWizardViewModel_214_9;
        /// <summary>
        /// Each field has its own semaphore instead of sharing one, so holding the lock for one
        /// scoped instance type does not block work on any other.
        /// </summary>
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_10 = new(1);
        private DeepL.ViewModels.Assistant.AssistantViewModel? _scopeInstanceFieldAssistantViewModel_214_11;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_12 = new(1);
        private DeepL.ViewModels.Preferences.PreferencesViewModel? _scopeInstanceFieldPreferencesViewModel_214_13;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_14 = new(1);
        private DeepL.ViewModels.Assistant.AssistantViewContext? _scopeInstanceFieldAssistantViewContext_214_15;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_16 = new(1);
        private DeepL.ViewModels.FeatureIntroduction.Assistant.AssistantFeatureIntroductionViewModel? _scopeInstanceFieldAssistantFeatureIntroductionViewModel_214_17;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_18 = new(1);
        private DeepL.ViewModels.OnboardingWizard.Login.OnboardingLoginPageViewModel? _scopeInstanceFieldOnboardingLoginPageViewModel_214_19;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_20 = new(1);
        private DeepL.ViewModels.B2B.BlockUsage.BlockUsageWizardPageViewModel? _scopeInstanceFieldBlockUsageWizardPageViewModel_214_21;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_22 = new(1);
        private DeepL.ViewModels.OnboardingWizard.TranslateShortcut.OnboardingTranslateShortcutPageViewModel? _scopeInstanceFieldOnboardingTranslateShortcutPageViewModel_214_23;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_24 = new(1);
        private DeepL.ViewModels.Preferences.EmptyPreferencesPageViewModel? _scopeInstanceFieldEmptyPreferencesPageViewModel_214_25;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_26 = new(1);
        private DeepL.ViewModels.MiniDeepL.MiniDeepLViewModel? _scopeInstanceFieldMiniDeepLViewModel_214_27;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_28 = new(1);
        private DeepL.ViewModels.Assistant.Popup.AssistantPopupMenuViewModel? _scopeInstanceFieldAssistantPopupMenuViewModel_214_29;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_30 = new(1);
        private DeepL.Views.OnboardingWizard.TranslateShortcut.OnboardingWizardTranslateShortcutPageControl? _scopeInstanceFieldOnboardingWizardTranslateShortcutPageControl_214_31;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_32 = new(1);
        private DeepL.ViewModels.Preferences.Accessibility.AccessibilityPreferencesPageViewModel? _scopeInstanceFieldAccessibilityPreferencesPageViewModel_214_33;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_34 = new(1);
        private DeepL.ViewModels.Preferences.FilesAndTranslation.FilesAndTranslationPreferencesPageViewModel? _scopeInstanceFieldFilesAndTranslationPreferencesPageViewModel_214_35;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_36 = new(1);
        private DeepL.ViewModels.Preferences.Advanced.AdvancedPreferencesPageViewModel? _scopeInstanceFieldAdvancedPreferencesPageViewModel_214_37;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_38 = new(1);
        private DeepL.ViewModels.Preferences.General.GeneralPreferencesPageViewModel? _scopeInstanceFieldGeneralPreferencesPageViewModel_214_39;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_40 = new(1);
        private DeepL.ViewModels.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageViewModel? _scopeInstanceFieldKeyboardShortcutsPreferencesPageViewModel_214_41;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_42 = new(1);
        private DeepL.ViewModels.Preferences.Developer.DeveloperPreferencesPageViewModel? _scopeInstanceFieldDeveloperPreferencesPageViewModel_214_43;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_44 = new(1);
        private DeepL.ViewModels.MiniDeepL.MiniDeepLLogger? _scopeInstanceFieldMiniDeepLLogger_214_45;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_46 = new(1);
        private DeepL.Views.MiniDeepL.MiniDeepLViewContext? _scopeInstanceFieldMiniDeepLViewContext_214_47;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_48 = new(1);
        private DeepL.ViewModels.Preferences.Advanced.ProxyPreferencesViewModel? _scopeInstanceFieldProxyPreferencesViewModel_214_49;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_50 = new(1);
        private DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutPreferenceViewModel? _scopeInstanceFieldScreenCaptureShortcutPreferenceViewModel_214_51;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_52 = new(1);
        private DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutPreferenceViewModel? _scopeInstanceFieldTranslateShortcutPreferenceViewModel_214_53;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_54 = new(1);
        private DeepL.ViewModels.Preferences.KeyboardShortcuts.RewriteTextShortcutPreferenceViewModel? _scopeInstanceFieldRewriteTextShortcutPreferenceViewModel_214_55;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_56 = new(1);
        private DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutTextsProvider? _scopeInstanceFieldShortcutTextsProvider_214_57;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_58 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickWrite.QuickWriteMiniDeepLPageViewModel? _scopeInstanceFieldQuickWriteMiniDeepLPageViewModel_214_59;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_60 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickTranslate.QuickTranslateMiniDeepLPageViewModel? _scopeInstanceFieldQuickTranslateMiniDeepLPageViewModel_214_61;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_62 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel? _scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_64 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel? _scopeInstanceFieldQuickTranslateTranslationViewModel_214_65;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_66 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy.QuickTranslateCopyViewModel? _scopeInstanceFieldQuickTranslateCopyViewModel_214_67;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_68 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb.QuickTranslateToWebViewModel? _scopeInstanceFieldQuickTranslateToWebViewModel_214_69;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_70 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModelFactory? _scopeInstanceFieldQuickTranslateReplaceViewModelFactory_214_71;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_72 = new(1);
        private DeepL.ViewModels.MiniDeepL.MiniDeepLBlockedForLegalReasonsViewModel? _scopeInstanceFieldMiniDeepLBlockedForLegalReasonsViewModel_214_73;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_74 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService? _scopeInstanceFieldRewriteService_214_75;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_76 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickWrite.Errors.QuickWriteErrorViewModel? _scopeInstanceFieldQuickWriteErrorViewModel_214_77;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_78 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection.WriteStyleSelectionViewModel? _scopeInstanceFieldWriteStyleSelectionViewModel_214_79;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_80 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickWrite.Copy.QuickWriteCopyViewModel? _scopeInstanceFieldQuickWriteCopyViewModel_214_81;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_82 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickWrite.Replace.QuickWriteReplaceViewModel? _scopeInstanceFieldQuickWriteReplaceViewModel_214_83;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_84 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb.EditInDeepLCommandViewModel? _scopeInstanceFieldEditInDeepLCommandViewModel_214_85;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_86 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory? _scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_88 = new(1);
        private DeepL.ViewModels.Preferences.KeyboardShortcuts.ScreenCaptureShortcutTexts? _scopeInstanceFieldScreenCaptureShortcutTexts_214_89;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_90 = new(1);
        private DeepL.ViewModels.Preferences.KeyboardShortcuts.TranslateShortcutTexts? _scopeInstanceFieldTranslateShortcutTexts_214_91;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_92 = new(1);
        private DeepL.ViewModels.Preferences.KeyboardShortcuts.RewriteShortcutTexts? _scopeInstanceFieldRewriteShortcutTexts_214_93;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_94 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteCache? _scopeInstanceFieldRewriteCache_214_95;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_96 = new(1);
        private DeepL.ViewModels.Preferences.KeyboardShortcuts.ShortcutKeysTexts? _scopeInstanceFieldShortcutKeysTexts_214_97;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_98 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeViewModel? _scopeInstanceFieldQuickWriteNudgeViewModel_214_99;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_100 = new(1);
        private DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeViewModel? _scopeInstanceFieldQuickTranslateNudgeViewModel_214_101;
        private System.Threading.SemaphoreSlim _scopeInstanceLock_214_102 = new(1);

        /// <summary>
        /// Creates an empty scope. All state comes from the field initializers above, and the
        /// container reference must be set in the object initializer.
        /// </summary>
        internal DIE_DefaultTransientScope()
        {
        }

        /// <summary>
        /// Marked required, so any creation of this scope that does not set the container reference
        /// fails to compile. The private getter means only this class can read it back.
        /// </summary>
        internal required Container Container_214_8 { private get; init; }
    }
}
