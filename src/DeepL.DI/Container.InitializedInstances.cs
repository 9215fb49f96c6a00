// The creators of the first seven [InitializedInstances] (function ids 7 to 13; those of the other eight, ids 14 to 21,
// are generated ones beside them). Each takes the dependencies whose container instances carry the ids right after it.
#nullable enable
namespace DeepL.DI;

partial class Container
{
    /// <summary>
    /// Builds the trigger from a fresh HiddenMenuAvailable and shared container instances. The
    /// result goes onto the stack the caller passed in, so it is released with whatever that stack
    /// belongs to.
    /// </summary>
    private global::DeepL.ViewModels.Oidc.InitializeLoginTrigger CreateInitializeLoginTrigger_7_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_7_0, global::System.Collections.Generic.List<object> list_7_1)
    {
        // Created here rather than fetched, so every trigger gets its own HiddenMenuAvailable;
        // only the paths object is shared.
        global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable hiddenMenuAvailable_7_2 = new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0());
        global::DeepL.ViewModels.Oidc.InitializeLoginTrigger initializeLoginTrigger_7_3 = new global::DeepL.ViewModels.Oidc.InitializeLoginTrigger(GetContainerInstanceUserConfigurationHandling_28_0(), GetContainerInstanceAppConfiguration_29_0(), GetContainerInstanceAppConfigurationRegistry_30_0(), GetContainerInstanceOidcBusyIndicator_31_0(), GetContainerInstanceIdentityManager_32_0(), hiddenMenuAvailable_7_2, GetContainerInstanceServerInformation_33_0(), GetContainerInstanceLogger_34_0());
        // Pushed only once construction has succeeded; if a constructor throws, nothing from this
        // call is on the stack.
        concurrentStack_7_0.Push(initializeLoginTrigger_7_3);
        return initializeLoginTrigger_7_3;
    }

    /// <summary>
    /// Same shape as above: a new NativeMethods per loader, while the path provider and logger are
    /// shared.
    /// </summary>
    private global::DeepL.Views.Browser.Initialization.CefLibraryLoader CreateCefLibraryLoader_8_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_8_0, global::System.Collections.Generic.List<object> list_8_1)
    {
        global::DeepL.Utilities.Native.NativeMethods nativeMethods_8_2 = new global::DeepL.Utilities.Native.NativeMethods();
        global::DeepL.Views.Browser.Initialization.CefLibraryLoader cefLibraryLoader_8_3 = new global::DeepL.Views.Browser.Initialization.CefLibraryLoader(GetContainerInstanceCefPathProvider_35_0(), nativeMethods_8_2, GetContainerInstanceLogger_34_0());
        concurrentStack_8_0.Push(cefLibraryLoader_8_3);
        return cefLibraryLoader_8_3;
    }

    /// <summary>
    /// The manager gets a factory instead of an exporter. Each exporter is made only when the
    /// manager calls it, and the disposal checks below run at that moment, not when the manager is
    /// built.
    /// </summary>
    private global::DeepL.Utilities.Performance.OpenTelemetryPerformanceTransactionManager CreateOpenTelemetryPerformanceTransactionManager_9_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_9_0, global::System.Collections.Generic.List<object> list_9_1)
    {
        // Each call of this delegate is a separate resolution with its own stack and list. Nothing
        // is cached, so two calls yield two exporters, each tracked for disposal on its own.
        global::System.Func<global::DeepL.Utilities.Performance.OpenTelemetryActivityExporter> func_37_0 = () =>
        {
            global::System.Collections.Generic.List<object> list_37_1 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_37_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // A call after disposal fails with ObjectDisposedException before anything is built.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Performance.OpenTelemetryActivityExporter\u0022 instance anymore.");
            }
            try
            {
                // Counts this resolution as in flight; the finally below lowers the count again on
                // every exit.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Performance.OpenTelemetryActivityExporter openTelemetryActivityExporter_37_2 = CreateOpenTelemetryActivityExporter_88_2(concurrentStack_37_0, list_37_1);
                // Disposal may have begun while the exporter was being built. Throwing here sends
                // the new exporter's stack to the exception handler instead of handing the
                // exporter out.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Performance.OpenTelemetryActivityExporter\u0022 instance anymore.");
                }
                // The local stack joins the container's disposal only after both disposal checks
                // have passed.
                _disposal_1_5.Push(concurrentStack_37_0);
                // The shared transient list is only extended while this lock is held. The release
                // sits in finally so that a failing AddRange cannot leave the lock taken.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_37_1);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return openTelemetryActivityExporter_37_2;
            }
            catch (global::System.Exception e_37_3)
            {
                // On any failure the local stack and list go along with the exception, and the
                // exception returned by the handler is what gets thrown.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_37_3, concurrentStack_37_0, list_37_1);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // Runs after the decrement on success and failure alike, so a finished resolution
                // is always reported with the current flag and counter.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        };
        global::DeepL.Utilities.Performance.OpenTelemetryPerformanceTransactionManager openTelemetryPerformanceTransactionManager_9_3 = new global::DeepL.Utilities.Performance.OpenTelemetryPerformanceTransactionManager(GetContainerInstanceOpenTelemetryConfiguration_36_0(), func_37_0, GetContainerInstanceLogger_34_0(), GetContainerInstanceUrlLoggingFilter_38_0());
        concurrentStack_9_0.Push(openTelemetryPerformanceTransactionManager_9_3);
        return openTelemetryPerformanceTransactionManager_9_3;
    }

    private global::DeepL.ViewModels.Localization.CultureInfoSettingsViewModel CreateCultureInfoSettingsViewModel_10_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_10_0, global::System.Collections.Generic.List<object> list_10_1)
    {
        global::DeepL.Views.Localization.CurrentCultureInfo currentCultureInfo_39_0 = GetContainerInstanceCurrentCultureInfo_39_0();
        // One CurrentCultureInfo instance fills both of the constructor's culture parameters,
        // fetched once into a local for that.
        global::DeepL.ViewModels.Localization.CultureInfoSettingsViewModel cultureInfoSettingsViewModel_10_2 = new global::DeepL.ViewModels.Localization.CultureInfoSettingsViewModel(currentCultureInfo_39_0, GetContainerInstanceCurrentTextsViewModel_40_0(), currentCultureInfo_39_0, GetContainerInstanceInstancePreferencesHandling_41_0(), GetContainerInstanceAppConfigurationCultureProxy_42_0());
        concurrentStack_10_0.Push(cultureInfoSettingsViewModel_10_2);
        return cultureInfoSettingsViewModel_10_2;
    }

    private global::DeepL.Models.FeatureGates.FeatureGatesManager CreateFeatureGatesManager_11_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_11_0, global::System.Collections.Generic.List<object> list_11_1)
    {
        global::DeepL.Models.FeatureGates.FeatureGatesManager featureGatesManager_11_2 = new global::DeepL.Models.FeatureGates.FeatureGatesManager(GetContainerInstanceStatsigClientAdapter_43_0(), GetContainerInstanceCurrentUser_44_0(), GetContainerInstanceAppInfo_45_0(), GetContainerInstanceAppIndependentSchedulersOwner_46_0(), GetContainerInstanceFeatureGatesPersistence_47_0(), GetContainerInstanceLogger_34_0());
        concurrentStack_11_0.Push(featureGatesManager_11_2);
        return featureGatesManager_11_2;
    }

    private global::DeepL.Views.SleepMode.WakeUpObserver CreateWakeUpObserver_12_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_12_0, global::System.Collections.Generic.List<object> list_12_1)
    {
        global::DeepL.Views.SleepMode.WakeUpObserver wakeUpObserver_12_2 = new global::DeepL.Views.SleepMode.WakeUpObserver(GetContainerInstanceLogger_34_0(), GetContainerInstanceSleepModeViewModel_48_0());
        concurrentStack_12_0.Push(wakeUpObserver_12_2);
        return wakeUpObserver_12_2;
    }

    private global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageListener CreateBlockUsageListener_13_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_13_0, global::System.Collections.Generic.List<object> list_13_1)
    {
        global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageListener blockUsageListener_13_2 = new global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageListener(GetContainerInstanceDispatcherSchedulerOwner_49_0(), GetContainerInstanceCurrentUser_44_0(), GetContainerInstanceDisplayBlockUsageView_50_0(), GetContainerInstanceManageMainWindow_51_0(), GetContainerInstanceMainWindowActivationObserver_52_0(), GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0(), GetContainerInstanceMainWindowBlockStateToggler_54_0(), GetContainerInstanceDisplayOnboardingWizard_55_0());
        concurrentStack_13_0.Push(blockUsageListener_13_2);
        return blockUsageListener_13_2;
    }
}
#nullable restore
