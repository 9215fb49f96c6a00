/*
 * Builds the multi-registration sequences that the container hands out for statistic mappers,
 * statistic enrichers, browser debug menus, hidden-menu folder actions and hidden-menu dialog
 * actions, and exposes the container's disposal collections through the IDisposableRange_0_9
 * interface. Each CreateMultiIEnumerable method is an iterator, so nothing is built until the
 * caller enumerates; each MoveNext creates or fetches one element, in the order written. Objects
 * created with new are fresh on every enumeration, while GetContainerInstance calls return
 * whatever those getters supply. The enricher sequence and its lazy theming factory register
 * disposables into the stacks, list and lock that the interface members below read.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using DeepL.Models.Browser.Extensions;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Session;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.Enricher;
using DeepL.Models.TranslationHistory;
using DeepL.Persistence;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Entities;
using DeepL.Persistence.TranslationHistory;
using DeepL.Rpc.ABExperimentation;
using DeepL.Rpc.Statistics;
using DeepL.Rpc.Statistics.Mappers;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Process;
using DeepL.ViewModels.Installer;
using MrMeeseeks.DIE;

namespace DeepL.DI;

internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
{
    /// <summary>
    /// Returns a snapshot of the transient-scope disposal list taken under
    /// transientScopeDisposalLock_1_24, the same lock held by the AddRange in the theming factory
    /// below, so a caller never copies the list while another thread is appending to it.
    /// </summary>
    object[] global::MrMeeseeks.DIE.IDisposableRange_0_9.TransientScopes_0_12
    {
        get
        {
            // The lock is taken before the try block, so the finally only releases a lock that was
            // actually acquired; if Wait threw inside the try, Release would run without a
            // matching acquire.
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                // ToArray copies the current elements into a new array, so later additions to
                // transientScopeDisposal_1_23 do not show up in an array a caller already holds.
                return global::System.Linq.Enumerable.ToArray(transientScopeDisposal_1_23);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
        }
    }

    /// <summary>
    /// Exposes the container's stack of per-resolution stacks; each completed lazy resolution below
    /// pushes its own inner ConcurrentStack onto _disposal_1_5, which is what this property
    /// returns.
    /// </summary>
    global::System.Collections.Concurrent.ConcurrentStack<global::System.Collections.Concurrent.ConcurrentStack<object>> global::MrMeeseeks.DIE.IDisposableRange_0_9.Disposables_0_13 => _disposal_1_5;

    /// <summary>
    /// Synchronous and asynchronous user-defined disposables are kept in two separate bags, exposed
    /// here and on the next property as the same bag instances the container holds.
    /// </summary>
    global::System.Collections.Concurrent.ConcurrentBag<global::System.IDisposable> global::MrMeeseeks.DIE.IDisposableRange_0_9.UserDefinedSyncDisposables_0_14 => concurrentBag_1_3;

    global::System.Collections.Concurrent.ConcurrentBag<global::System.IAsyncDisposable> global::MrMeeseeks.DIE.IDisposableRange_0_9.UserDefinedAsyncDisposables_0_15 => concurrentBag_1_4;

    /// <summary>
    /// Yields the 50 statistic mappers, each built with a parameterless constructor, so the two
    /// parameters are not read here. Because this is an iterator, a caller that stops early only
    /// pays for what it reads: Take(1) constructs only UserSettingsStatisticMapper, while Count()
    /// or ToList() constructs all 50. Enumerating the sequence twice constructs 100 mapper objects,
    /// none shared between passes.
    /// </summary>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Rpc.Statistics.IStatisticMapper> CreateMultiIEnumerable_564_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_564_0, global::System.Collections.Generic.List<object> list_564_1)
    {
        // Creation is deferred to the first MoveNext call, and each later mapper is constructed
        // only when the consumer asks for the next element.
        var localFunctionResult_564_2_0 = new global::DeepL.Rpc.Statistics.Mappers.UserSettingsStatisticMapper();
        yield return localFunctionResult_564_2_0;
        var localFunctionResult_564_2_1 = new global::DeepL.Rpc.Statistics.Mappers.SidebarStatisticMapper();
        yield return localFunctionResult_564_2_1;
        var localFunctionResult_564_2_2 = new global::DeepL.Rpc.Statistics.Mappers.SurveyStatisticMapper();
        yield return localFunctionResult_564_2_2;
        var localFunctionResult_564_2_3 = new global::DeepL.Rpc.Statistics.Mappers.PdfDetectionStatisticMapper();
        yield return localFunctionResult_564_2_3;
        var localFunctionResult_564_2_4 = new global::DeepL.Rpc.Statistics.Mappers.FeaturesModalStatisticMapper();
        yield return localFunctionResult_564_2_4;
        var localFunctionResult_564_2_5 = new global::DeepL.Rpc.Statistics.Mappers.B2BBlockUsageWallStatisticMapper();
        yield return localFunctionResult_564_2_5;
        var localFunctionResult_564_2_6 = new global::DeepL.Rpc.Statistics.Mappers.TabSwitchStatisticMapper();
        yield return localFunctionResult_564_2_6;
        var localFunctionResult_564_2_7 = new global::DeepL.Rpc.Statistics.Mappers.BurgerMenuStatisticMapper();
        yield return localFunctionResult_564_2_7;
        var localFunctionResult_564_2_8 = new global::DeepL.Rpc.Statistics.Mappers.MiniDeepLWindowStatisticMapper();
        yield return localFunctionResult_564_2_8;
        var localFunctionResult_564_2_9 = new global::DeepL.Rpc.Statistics.Mappers.UserBadgeMenuStatisticMapper();
        yield return localFunctionResult_564_2_9;
        // Consumers receive the mappers in exactly this yield order, so inserting a mapper shifts
        // the position of every one after it.
        var localFunctionResult_564_2_10 = new global::DeepL.Rpc.Statistics.Mappers.ExternalStatisticMapper();
        yield return localFunctionResult_564_2_10;
        var localFunctionResult_564_2_11 = new global::DeepL.Rpc.Statistics.Mappers.UiLanguageChangedStatisticMapper();
        yield return localFunctionResult_564_2_11;
        var localFunctionResult_564_2_12 = new global::DeepL.Rpc.Statistics.Mappers.ClosedStatisticMapper();
        yield return localFunctionResult_564_2_12;
        var localFunctionResult_564_2_13 = new global::DeepL.Rpc.Statistics.Mappers.TranslationHistoryClickStatisticMapper();
        yield return localFunctionResult_564_2_13;
        var localFunctionResult_564_2_14 = new global::DeepL.Rpc.Statistics.Mappers.AppStartedStatisticMapper();
        yield return localFunctionResult_564_2_14;
        var localFunctionResult_564_2_15 = new global::DeepL.Rpc.Statistics.Mappers.InstalledStatisticMapper();
        yield return localFunctionResult_564_2_15;
        var localFunctionResult_564_2_16 = new global::DeepL.Rpc.Statistics.Mappers.InactiveSubscriptionStatisticMapper();
        yield return localFunctionResult_564_2_16;
        var localFunctionResult_564_2_17 = new global::DeepL.Rpc.Statistics.Mappers.OidcStatisticMapper();
        yield return localFunctionResult_564_2_17;
        var localFunctionResult_564_2_18 = new global::DeepL.Rpc.Statistics.Mappers.AccountBarStatisticMapper();
        yield return localFunctionResult_564_2_18;
        var localFunctionResult_564_2_19 = new global::DeepL.Rpc.Statistics.Mappers.MiniDeepLQuickWriteStatisticMapper();
        yield return localFunctionResult_564_2_19;
        var localFunctionResult_564_2_20 = new global::DeepL.Rpc.Statistics.Mappers.OnboardingWizardStatisticMapper();
        yield return localFunctionResult_564_2_20;
        var localFunctionResult_564_2_21 = new global::DeepL.Rpc.Statistics.Mappers.SystemNotificationStatisticMapper();
        yield return localFunctionResult_564_2_21;
        var localFunctionResult_564_2_22 = new global::DeepL.Rpc.Statistics.Mappers.PdfFileDroppedStatisticMapper();
        yield return localFunctionResult_564_2_22;
        var localFunctionResult_564_2_23 = new global::DeepL.Rpc.Statistics.Mappers.ShortcutTriggeredStatisticMapper();
        yield return localFunctionResult_564_2_23;
        var localFunctionResult_564_2_24 = new global::DeepL.Rpc.Statistics.Mappers.UninstalledStatisticMapper();
        yield return localFunctionResult_564_2_24;
        var localFunctionResult_564_2_25 = new global::DeepL.Rpc.Statistics.Mappers.ReinstalledStatisticMapper();
        yield return localFunctionResult_564_2_25;
        var localFunctionResult_564_2_26 = new global::DeepL.Rpc.Statistics.Mappers.LocalNotificationStatisticMapper();
        yield return localFunctionResult_564_2_26;
        var localFunctionResult_564_2_27 = new global::DeepL.Rpc.Statistics.Mappers.AssistantStatisticMapper();
        yield return localFunctionResult_564_2_27;
        var localFunctionResult_564_2_28 = new global::DeepL.Rpc.Statistics.Mappers.AppQuitStatisticMapper();
        yield return localFunctionResult_564_2_28;
        var localFunctionResult_564_2_29 = new global::DeepL.Rpc.Statistics.Mappers.ImageTextDetectionStatisticMapper();
        yield return localFunctionResult_564_2_29;
        var localFunctionResult_564_2_30 = new global::DeepL.Rpc.Statistics.Mappers.ImageTranslationStatisticMapper();
        yield return localFunctionResult_564_2_30;
        var localFunctionResult_564_2_31 = new global::DeepL.Rpc.Statistics.Mappers.ExcludedApplicationStatisticMapper();
        yield return localFunctionResult_564_2_31;
        var localFunctionResult_564_2_32 = new global::DeepL.Rpc.Statistics.Mappers.TranslationHistoryBackClickStatisticMapper();
        yield return localFunctionResult_564_2_32;
        var localFunctionResult_564_2_33 = new global::DeepL.Rpc.Statistics.Mappers.CopyStatisticMapper();
        yield return localFunctionResult_564_2_33;
        var localFunctionResult_564_2_34 = new global::DeepL.Rpc.Statistics.Mappers.ClickoutStatisticMapper();
        yield return localFunctionResult_564_2_34;
        var localFunctionResult_564_2_35 = new global::DeepL.Rpc.Statistics.Mappers.MiniDeepLQuickTranslateStatisticMapper();
        yield return localFunctionResult_564_2_35;
        var localFunctionResult_564_2_36 = new global::DeepL.Rpc.Statistics.Mappers.FeatureIntroductionStatisticMapper();
        yield return localFunctionResult_564_2_36;
        var localFunctionResult_564_2_37 = new global::DeepL.Rpc.Statistics.Mappers.NativeMessageReceivedStatisticMapper();
        yield return localFunctionResult_564_2_37;
        var localFunctionResult_564_2_38 = new global::DeepL.Rpc.Statistics.Mappers.TranslationHistoryStatisticMapper();
        yield return localFunctionResult_564_2_38;
        var localFunctionResult_564_2_39 = new global::DeepL.Rpc.Statistics.Mappers.TabPromotionBannerStatisticMapper();
        yield return localFunctionResult_564_2_39;
        var localFunctionResult_564_2_40 = new global::DeepL.Rpc.Statistics.Mappers.OpenedStatisticMapper();
        yield return localFunctionResult_564_2_40;
        var localFunctionResult_564_2_41 = new global::DeepL.Rpc.Statistics.Mappers.DocTransFormalityStatisticMapper();
        yield return localFunctionResult_564_2_41;
        var localFunctionResult_564_2_42 = new global::DeepL.Rpc.Statistics.Mappers.InsertStatisticMapper();
        yield return localFunctionResult_564_2_42;
        var localFunctionResult_564_2_43 = new global::DeepL.Rpc.Statistics.Mappers.DownloadStatisticMapper();
        yield return localFunctionResult_564_2_43;
        var localFunctionResult_564_2_44 = new global::DeepL.Rpc.Statistics.Mappers.TranslationHistoryAmountStatisticMapper();
        yield return localFunctionResult_564_2_44;
        var localFunctionResult_564_2_45 = new global::DeepL.Rpc.Statistics.Mappers.UpdateNotificationStatisticMapper();
        yield return localFunctionResult_564_2_45;
        var localFunctionResult_564_2_46 = new global::DeepL.Rpc.Statistics.Mappers.ViewOpenedStatisticMapper();
        yield return localFunctionResult_564_2_46;
        var localFunctionResult_564_2_47 = new global::DeepL.Rpc.Statistics.Mappers.SpeechStatisticMapper();
        yield return localFunctionResult_564_2_47;
        var localFunctionResult_564_2_48 = new global::DeepL.Rpc.Statistics.Mappers.DocTransGlossaryStatisticMapper();
        yield return localFunctionResult_564_2_48;
        // SignUpStatisticMapper is the 50th and last element; after it the iterator ends and
        // MoveNext returns false.
        var localFunctionResult_564_2_49 = new global::DeepL.Rpc.Statistics.Mappers.SignUpStatisticMapper();
        yield return localFunctionResult_564_2_49;
    }
    /// <summary>
    /// Yields 15 statistic enrichers in a fixed order. Some are constructed here around
    /// dependencies fetched from GetContainerInstance methods; one is returned directly from a
    /// getter. Only the resolution-related objects are pushed onto concurrentStack_565_0, and only
    /// once enumeration reaches them, so a caller that stops before the tenth element never creates
    /// or registers them.
    /// </summary>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.Models.Statistics.IStatisticEnricher> CreateMultiIEnumerable_565_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_565_0, global::System.Collections.Generic.List<object> list_565_1)
    {
        // CurrentCultureInfo is assigned through an object initializer, so it is set after the
        // constructor has run and before the enricher is yielded.
        var localFunctionResult_565_2_0 = new global::DeepL.Models.Statistics.Enricher.CultureStatisticEnricher
        {
            CurrentCultureInfo = GetContainerInstanceCurrentCultureInfo_39_0()
        };
        yield return localFunctionResult_565_2_0;
        // The browser extension enricher comes from a container getter rather than a new
        // expression, so what this element returns is decided by that getter, not by this
        // sequence.
        var localFunctionResult_565_2_1 = GetContainerInstanceBrowserExtensionStatisticEnricher_617_0();
        yield return localFunctionResult_565_2_1;
        var localFunctionResult_565_2_2 = new global::DeepL.Models.Statistics.Enricher.AdminEnricher(GetContainerInstanceCurrentAdminStatus_160_0());
        yield return localFunctionResult_565_2_2;
        var localFunctionResult_565_2_3 = new global::DeepL.Models.Statistics.Enricher.AppInfoStatisticEnricher(GetContainerInstanceAppInfo_45_0());
        yield return localFunctionResult_565_2_3;
        // SettingsEnricher receives four dependencies; GetContainerInstanceCurrentUser_44_0 is
        // called again for UserEnricher two elements later, so both enrichers take their user from
        // the same getter.
        var localFunctionResult_565_2_4 = new global::DeepL.Persistence.Option.SettingsEnricher(GetContainerInstanceOptionsRepository_107_0(), GetContainerInstanceTranslationHistoryConsent_131_0(), GetContainerInstanceCurrentUser_44_0(), GetContainerInstanceShortcutStatusChanger_128_0());
        yield return localFunctionResult_565_2_4;
        var localFunctionResult_565_2_5 = new global::DeepL.Models.Statistics.Enricher.AppConfigurationStatisticsEnricher(GetContainerInstanceAppConfigurationRegistry_30_0(), GetContainerInstanceAppConfiguration_29_0());
        yield return localFunctionResult_565_2_5;
        var localFunctionResult_565_2_6 = new global::DeepL.Models.Statistics.Enricher.UserEnricher(GetContainerInstanceCurrentUser_44_0(), GetContainerInstanceCurrentUserFeatures_64_0());
        yield return localFunctionResult_565_2_6;
        // The same getter, GetContainerInstanceInstaller_80_0, is called twice to fill both the
        // second and third constructor arguments of InstallerEnricher.
        var localFunctionResult_565_2_7 = new global::DeepL.ViewModels.Installer.InstallerEnricher(GetContainerInstanceAppSpecificPaths_87_0(), GetContainerInstanceInstaller_80_0(), GetContainerInstanceInstaller_80_0(), GetContainerInstanceInstallationSourceManager_27_0());
        yield return localFunctionResult_565_2_7;
        // OsPreferencesEnricher takes no dependencies, so every enumeration gets a new,
        // independent instance.
        var localFunctionResult_565_2_8 = new global::DeepL.ViewModels.Statistics.OsPreferencesEnricher();
        yield return localFunctionResult_565_2_8;
        // The screen size observer is fetched before the window size observer is built, and both
        // are later handed to ResolutionOwner; this is the only element in the method that is
        // assembled from several intermediate objects.
        var screenSizeObserver = GetContainerInstanceScreenSizeObserver_689_0();
        var localFunctionResult_565_2_9 = new global::DeepL.Views.Statistics.WindowSizeObserver(GetContainerInstanceEventAggregator_61_0());
        // The window size observer is pushed onto the caller's disposal stack, so whoever owns
        // concurrentStack_565_0 also owns its disposal; the enricher that wraps it later is not
        // pushed.
        concurrentStack_565_0.Push(localFunctionResult_565_2_9);
        var localFunctionResult_565_2_10 = new global::DeepL.Views.Statistics.ResolutionOwner(screenSizeObserver, localFunctionResult_565_2_9);
        // ResolutionOwner is pushed after the observer it wraps, so on the LIFO ConcurrentStack it
        // sits above that observer, and a pop-based teardown reaches the owner first.
        concurrentStack_565_0.Push(localFunctionResult_565_2_10);
        var localFunctionResult_565_2_11 = new global::DeepL.ViewModels.Statistics.ResolutionStatisticEnricher(localFunctionResult_565_2_10);
        yield return localFunctionResult_565_2_11;
        var localFunctionResult_565_2_12 = new global::DeepL.Models.Statistics.Enricher.SessionEnricher(GetContainerInstanceSessionManager_111_0());
        yield return localFunctionResult_565_2_12;
        var localFunctionResult_565_2_13 = new global::DeepL.Rpc.ABExperimentation.AbExperimentationEnricher(GetContainerInstanceAbManageExperiments_163_0());
        yield return localFunctionResult_565_2_13;
        // Wrapping the theming view model in Lazy defers building it until Value is first read, so
        // enumerating the enrichers does not create it. Built from a factory delegate, Lazy
        // defaults to ExecutionAndPublication, running the factory at most once across threads and
        // caching both its result and any exception it throws.
        var localFunctionResult_565_2_14 = new global::DeepL.ViewModels.Theming.UiThemeEnricher(new global::System.Lazy<global::DeepL.ViewModels.Theming.IUiThemingViewModel>(
        () =>
        {
            // The lazy factory uses its own fresh list and stack instead of the iterator's
            // parameters, because it may run long after enumeration finished; what it creates is
            // registered with the container rather than with the enumerator's caller.
            List<object> list_690_0 = new List<object>();
            ConcurrentStack<object> concurrentStack_690_1 = new ConcurrentStack<object>();
            // Refuses to start building once the container is disposed; because Lazy caches
            // exceptions, that ObjectDisposedException is rethrown on every later Value read.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Theming.IUiThemingViewModel\" instance anymore.");
            }
            try
            {
                // The counter records an in-flight resolution for the whole attempt; the matching
                // Decrement is in the finally, so a thrown exception still brings the count back
                // down.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.ViewModels.Theming.IUiThemingViewModel localVariable_690_2 = CreateIUiThemingViewModel_690_2(concurrentStack_690_1, list_690_0);
                // The disposed flag is checked a second time because disposal can start while
                // CreateIUiThemingViewModel_690_2 is running; this throw is inside the try, so the
                // catch below cleans up what was just created.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Theming.IUiThemingViewModel\" instance anymore.");
                }
                // Only after a successful build is the per-resolution stack pushed onto
                // _disposal_1_5, the stack exposed by Disposables_0_13, handing ownership of the
                // view model's disposables to the container.
                _disposal_1_5.Push(concurrentStack_690_1);
                // Appending to transientScopeDisposal_1_23 uses the same lock as the
                // TransientScopes_0_12 getter, so that getter's ToArray snapshot is never taken
                // mid-append.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange((list_690_0));
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return localVariable_690_2;
            }
            catch (global::System.Exception e)
            {
                // Any exception, including the ObjectDisposedException from the recheck, goes to
                // DisposeExceptionHandlingSyncOnly_0_19 together with this attempt's stack and
                // list; whatever exception that call returns is the one thrown to the reader of
                // Lazy.Value.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_690_1, list_690_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // After every attempt, successful or not, the disposed flag, the counter and
                // releaseDisposeAsync_1_22 are passed to DisposeUtility_0_0, so disposal logic
                // sees the counter after this attempt's decrement.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }));
        // What is yielded holds only the Lazy wrapper; the view model inside it has not been
        // created at this point.
        yield return localFunctionResult_565_2_14;
    }
    /// <summary>
    /// Yields three browser debug menus, all fetched from container getters in a fixed order: text
    /// translator, then document translation, then write.
    /// </summary>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.ViewModels.Browser.IDeepLBrowserDebugMenu> CreateMultiIEnumerable_758_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_758_0, global::System.Collections.Generic.List<object> list_758_1)
    {
        var localFunctionResult_758_2_0 = GetContainerInstanceTextTranslatorDeepLBrowser_487_0();
        yield return localFunctionResult_758_2_0;
        var localFunctionResult_758_2_1 = GetContainerInstanceDocTransDeepLBrowser_492_0();
        yield return localFunctionResult_758_2_1;
        var localFunctionResult_758_2_2 = GetContainerInstanceWriteDeepLBrowser_489_0();
        yield return localFunctionResult_758_2_2;
    }
    /// <summary>
    /// Yields three folder-opening actions; each gets its own new ProcessHelper, so the helpers are
    /// not shared between actions, though all three use the same file system, logger and app path
    /// getters.
    /// </summary>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.ViewModels.HiddenMenu.General.IOpenFolderAction> CreateMultiIEnumerable_793_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_793_0, global::System.Collections.Generic.List<object> list_793_1)
    {
        var localFunctionResult_793_2_0 = new global::DeepL.ViewModels.HiddenMenu.General.OpenExecutableFolderAction(new global::DeepL.Utilities.Process.ProcessHelper(GetContainerInstanceFileSystem_106_0(), GetContainerInstanceLogger_34_0()), GetContainerInstanceAppSpecificPaths_87_0());
        yield return localFunctionResult_793_2_0;
        var localFunctionResult_793_2_1 = new global::DeepL.ViewModels.HiddenMenu.General.OpenAppDataFolderAction(new global::DeepL.Utilities.Process.ProcessHelper(GetContainerInstanceFileSystem_106_0(), GetContainerInstanceLogger_34_0()), GetContainerInstanceAppSpecificPaths_87_0());
        yield return localFunctionResult_793_2_1;
        var localFunctionResult_793_2_2 = new global::DeepL.ViewModels.HiddenMenu.General.OpenHiddenFolderAction(new global::DeepL.Utilities.Process.ProcessHelper(GetContainerInstanceFileSystem_106_0(), GetContainerInstanceLogger_34_0()), GetContainerInstanceAppSpecificPaths_87_0());
        yield return localFunctionResult_793_2_2;
    }
    /// <summary>
    /// Yields ten dialog actions for the hidden menu, each wrapping the display dependency returned
    /// by its own container getter.
    /// </summary>
    private global::System.Collections.Generic.IEnumerable<global::DeepL.ViewModels.HiddenMenu.General.IShowDialogAction> CreateMultiIEnumerable_794_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_794_0, global::System.Collections.Generic.List<object> list_794_1)
    {
        var localFunctionResult_794_2_0 = new global::DeepL.ViewModels.HiddenMenu.General.ShowOnboardingWizardDialogAction(GetContainerInstanceDisplayOnboardingWizard_55_0());
        yield return localFunctionResult_794_2_0;
        var localFunctionResult_794_2_1 = new global::DeepL.ViewModels.HiddenMenu.General.ShowUserMigrationViewDialogAction(GetContainerInstanceDisplayUserMigrationView_400_0());
        yield return localFunctionResult_794_2_1;
        var localFunctionResult_794_2_2 = new global::DeepL.ViewModels.HiddenMenu.General.ShowInactiveSubscriptionDialogAction(GetContainerInstanceDisplayInactiveSubscriptionView_389_0());
        yield return localFunctionResult_794_2_2;
        var localFunctionResult_794_2_3 = new global::DeepL.ViewModels.HiddenMenu.General.ShowImageTranslationFailedViewDialogAction(GetContainerInstanceDisplayImageTranslationFailedView_695_0());
        yield return localFunctionResult_794_2_3;
        var localFunctionResult_794_2_4 = new global::DeepL.ViewModels.HiddenMenu.General.ShowB2BBlockUsageDialogAction(GetContainerInstanceDisplayBlockUsageView_50_0());
        yield return localFunctionResult_794_2_4;
        var localFunctionResult_794_2_5 = new global::DeepL.ViewModels.HiddenMenu.General.SpeechNotAvailableDialogAction(GetContainerInstanceDisplaySpeechNotAvailableView_505_0());
        yield return localFunctionResult_794_2_5;
        // ShowFeatureIntroductionDialogAction receives its dependency through a property
        // initializer rather than a constructor argument, so the property is set only after
        // construction.
        var localFunctionResult_794_2_6 = new global::DeepL.ViewModels.HiddenMenu.General.ShowFeatureIntroductionDialogAction
        {
            DisplayAssistantFeatureIntroduction = GetContainerInstanceDisplayAssistantFeatureIntroduction_212_0()
        };
        yield return localFunctionResult_794_2_6;
        var localFunctionResult_794_2_7 = new global::DeepL.ViewModels.HiddenMenu.General.ShowTranslationHistoryOptInDialogAction(GetContainerInstanceDisplayTranslationHistoryOptInDialog_825_0());
        yield return localFunctionResult_794_2_7;
        var localFunctionResult_794_2_8 = new global::DeepL.ViewModels.HiddenMenu.General.SpeechRestartAsAdminDialogAction(GetContainerInstanceDisplaySpeechRestartAsAdminView_506_0());
        yield return localFunctionResult_794_2_8;
        var localFunctionResult_794_2_9 = new global::DeepL.ViewModels.HiddenMenu.General.SpeechInstallViewDialogAction(GetContainerInstanceDisplaySpeechInstallView_507_0());
        // SpeechInstallViewDialogAction is the tenth and last dialog action; after it the sequence
        // ends.
        yield return localFunctionResult_794_2_9;
    }
}
