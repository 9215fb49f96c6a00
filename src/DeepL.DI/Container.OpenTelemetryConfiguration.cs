/*
 * Resolves nine shared services of the container, each created at most once and then cached in its
 * own field for every later call. Each getter follows the same path: a lock-free check of the
 * cached field, a wait on that service's own lock, a second check, a refusal if the container is
 * disposed, and construction with dependencies taken from other getters of the same kind. It then
 * records what the new instance leaves to dispose. A shared resolution counter is raised during
 * construction and lowered afterwards, and failures go with both disposal collections to
 * DisposeUtility_0_0, whose returned exception is thrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.InstanceId;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Oidc;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics;
using DeepL.Persistence;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Entities;
using DeepL.Persistence.Option.Handling;
using DeepL.Rpc.Statistics;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Security;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.WindowsToast;
using DeepL.ViewModels;
using DeepL.ViewModels.App;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Logging;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.OptionsHandling;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Translator;
using DeepL.Views;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.B2B;
using DeepL.Views.Clipboard;
using DeepL.Views.ContextualPopup;
using DeepL.Views.Dialogs;
using DeepL.Views.Helper;
using DeepL.Views.HiddenMenu;
using DeepL.Views.Installer;
using DeepL.Views.Localization;
using DeepL.Views.MainWindow;
using DeepL.Views.Notifications;
using DeepL.Views.Oidc;
using DeepL.Views.SleepMode;
using DeepL.Views.Version;
using MrMeeseeks.DIE;
using MrMeeseeks.ResXToViewModelGenerator;
using OpenTelemetry.Context.Propagation;
using OpenTelemetry.Resources;
using OpenTelemetry.Trace;
using IOPath = System.IO.Path;
namespace DeepL.DI;
partial class Container
{
    /// <summary>
    /// Returns the container's single OpenTelemetryConfiguration and builds it on the first
    /// successful call. The settings object is resolved through its own cached getter, so asking
    /// for this service can also trigger the first build of GetSettings while this service's lock
    /// is held. Every other getter in this class follows the same steps, so the notes here apply to
    /// them as well.
    /// </summary>
    private OpenTelemetryConfiguration GetContainerInstanceOpenTelemetryConfiguration_36_0()
    {
        // Collects objects meant for the transient-scope disposal list. Nothing in this method
        // adds to it, so an empty list is merged further down. It is allocated before the cache
        // check, so calls that return the cached instance also create it.
        List<object> newleadingScopeDisposal_1_1_7_0 = new List<object>();
        // Holds what this resolution must dispose together with the container.
        // OpenTelemetryConfiguration itself is never pushed here, so on success the stack handed
        // to _disposal_1_5 is empty.
        ConcurrentStack<object> newownDisposal_1_0_7_0 = new ConcurrentStack<object>();
    
        // Fast path taken by every call after the first successful build, with no waiting on the
        // lock.
        if(_containerInstanceFieldOpenTelemetryConfiguration_1_48 is { } containerInstanceFieldOpenTelemetryConfiguration_1_48)
        {
            return containerInstanceFieldOpenTelemetryConfiguration_1_48;
        }
        // Copies the lock into a local so that Wait and Release act on the same object even if the
        // field is set to null between them. The field is nulled only after the instance is
        // stored, so a caller that reads null here will find the instance at the double check.
        var containerInstanceLock_1_49 = _containerInstanceLock_1_49;
        containerInstanceLock_1_49?.Wait();
        try
        {
            // Another thread may have finished the build while this one waited on the lock.
            // Returning here leaves the method before the lock field is cleared, which is harmless
            // because the thread that built the instance clears it.
            if(_containerInstanceFieldOpenTelemetryConfiguration_1_48 is { } containerInstanceFieldOpenTelemetryConfiguration_1_48_DoubleChecked)
            {
                return containerInstanceFieldOpenTelemetryConfiguration_1_48_DoubleChecked;
            }
            // Checked before the resolution counter is raised, so this refusal never touches the
            // counter or the disposal collections.
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Performance.OpenTelemetryConfiguration\" instance anymore.");
            }
            try
            {
                // Marks a resolution as in progress for the whole construction. The matching
                // decrement sits in the finally below, so the count returns to its earlier value
                // whether construction succeeds or throws.
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                GetSettings getSettings_144_28 = GetContainerInstanceGetSettings_165_0();
                // The GetSettings instance is not passed straight to the constructor. It goes
                // through DIE_Factory_ISettings first, and the result of that call is what
                // OpenTelemetryConfiguration receives.
                var newcontainerInstanceFieldOpenTelemetryConfiguration_1_48 = new OpenTelemetryConfiguration(DIE_Factory_ISettings(getSettings_144_28));
                // Disposal may have started while the dependencies were being built. Throwing from
                // inside the try routes the failure through the catch below, so the new instance
                // is never stored in the cache field.
                if(this.Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Performance.OpenTelemetryConfiguration\" instance anymore.");
                }
                // The stack is pushed even when empty, so each successful resolution adds exactly
                // one entry to _disposal_1_5.
                _disposal_1_5.Push(newownDisposal_1_0_7_0);
                // The transient-scope list is a plain List shared by all getters, so the merge
                // runs under its own lock. The lock is released in the finally so a failing
                // AddRange cannot leave it held.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newleadingScopeDisposal_1_1_7_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The cache field is written only after the disposal bookkeeping is done. A caller
                // on the fast path therefore never sees an instance whose disposal has not yet
                // been recorded.
                _containerInstanceFieldOpenTelemetryConfiguration_1_48 = newcontainerInstanceFieldOpenTelemetryConfiguration_1_48;
            }
            catch(Exception e)
            {
                // Any failure, including the ObjectDisposedException thrown just above, is passed
                // with this container and both local collections to DisposeUtility_0_0. The
                // exception that call returns is what the caller receives.
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
            }
            finally
            {
                // Runs after success, after a failure and after the late disposed check alike,
                // balancing the increment made at the start of the try.
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // After every attempt, the disposed flag, the resolution counter and
                // releaseDisposeAsync_1_22 are handed to DisposeUtility_0_0, whether or not the
                // instance was built.
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Releases the local copy taken before the wait, not the field, which may already be
            // null.
            containerInstanceLock_1_49?.Release();
        }
        // This line is reached only after a successful build, because the early returns and every
        // exception leave the method first. For example, if thread A builds while thread B waits,
        // B returns at the double check and A then clears the lock. Every later call returns at
        // the first check.
        _containerInstanceLock_1_49 = null;
        // Reads the field rather than the local variable. After this thread's own build, both hold
        // the same instance.
        return _containerInstanceFieldOpenTelemetryConfiguration_1_48;
    }

    /// <summary>
    /// Returns the container's single UrlLoggingFilter. It has a parameterless constructor, so no
    /// other getter is called and no other lock is taken while this one is held.
    /// </summary>
    private UrlLoggingFilter GetContainerInstanceUrlLoggingFilter_38_0()
    {
        List<object> newleadingScopeDisposal_1_1_7_0 = new List<object>();
        // UrlLoggingFilter is not pushed here, so this stack reaches _disposal_1_5 empty on
        // success.
        ConcurrentStack<object> newownDisposal_1_0_7_0 = new ConcurrentStack<object>();
    
        if(_containerInstanceFieldUrlLoggingFilter_1_50 is { } containerInstanceFieldUrlLoggingFilter_1_50)
        {
            return containerInstanceFieldUrlLoggingFilter_1_50;
        }
        var containerInstanceLock_1_51 = _containerInstanceLock_1_51;
        containerInstanceLock_1_51?.Wait();
        try
        {
            if(_containerInstanceFieldUrlLoggingFilter_1_50 is { } containerInstanceFieldUrlLoggingFilter_1_50_DoubleChecked)
            {
                return containerInstanceFieldUrlLoggingFilter_1_50_DoubleChecked;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Logging.UrlLoggingFilter\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Because this constructor resolves nothing, the only ways this build can fail are
                // the constructor itself and the two disposed checks.
                var newcontainerInstanceFieldUrlLoggingFilter_1_50 = new UrlLoggingFilter();
                if(this.Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Logging.UrlLoggingFilter\" instance anymore.");
                }
                // Both collections are still recorded even though nothing was added, which keeps
                // the bookkeeping the same as in getters that do add entries.
                _disposal_1_5.Push(newownDisposal_1_0_7_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newleadingScopeDisposal_1_1_7_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Stored only after the bookkeeping above, following the same order as every other
                // getter here.
                _containerInstanceFieldUrlLoggingFilter_1_50 = newcontainerInstanceFieldUrlLoggingFilter_1_50;
            }
            catch(Exception e)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_51?.Release();
        }
        _containerInstanceLock_1_51 = null;
        return _containerInstanceFieldUrlLoggingFilter_1_50;
    }

    /// <summary>
    /// Returns the container's single CurrentCultureInfo. Its four dependencies are resolved in
    /// constructor-argument order, and three of them come from cached getters that each wait on
    /// their own lock while this one is held.
    /// </summary>
    private CurrentCultureInfo GetContainerInstanceCurrentCultureInfo_39_0()
    {
        List<object> newleadingScopeDisposal_1_1_7_0 = new List<object>();
        ConcurrentStack<object> newownDisposal_1_0_7_0 = new ConcurrentStack<object>();
    
        if(_containerInstanceFieldCurrentCultureInfo_1_52 is { } containerInstanceFieldCurrentCultureInfo_1_52)
        {
            return containerInstanceFieldCurrentCultureInfo_1_52;
        }
        var containerInstanceLock_1_53 = _containerInstanceLock_1_53;
        containerInstanceLock_1_53?.Wait();
        try
        {
            if(_containerInstanceFieldCurrentCultureInfo_1_52 is { } containerInstanceFieldCurrentCultureInfo_1_52_DoubleChecked)
            {
                return containerInstanceFieldCurrentCultureInfo_1_52_DoubleChecked;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Localization.CurrentCultureInfo\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // A new InstancePreferencesHandlingProxy is created for each build attempt and
                // wraps the shared InstancePreferencesHandling. Because CurrentCultureInfo is
                // cached, only one proxy ends up held after a successful build.
                InstancePreferencesHandlingProxy newl_iph_temp_31_37 = new InstancePreferencesHandlingProxy(GetContainerInstanceInstancePreferencesHandling_41_0());
                // This is the only call in these getters that receives both local disposal
                // collections. Whatever it records in them is merged into the container's stacks
                // and lists below, or passed to the failure handler if the build fails.
                var newinternal_IUiCultureInfoHandler_5_38 = CreateMultiIEnumerable_167_2(newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
                var newinternal_IAppConfigurationCultureProxy_6_38 = GetContainerInstanceAppConfigurationCultureProxy_42_0();
                var newinternal_ILogger_4_38 = GetContainerInstanceLogger_34_0();
                // Argument order must match the CurrentCultureInfo constructor: preferences proxy,
                // the enumerable from CreateMultiIEnumerable_167_2, the culture proxy, then the
                // logger.
                var newcontainerInstanceFieldCurrentCultureInfo_1_52 = new CurrentCultureInfo(newl_iph_temp_31_37, newinternal_IUiCultureInfoHandler_5_38, newinternal_IAppConfigurationCultureProxy_6_38, newinternal_ILogger_4_38);
                if(this.Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Localization.CurrentCultureInfo\" instance anymore.");
                }
                // Unlike the other getters here, this stack can carry entries added by
                // CreateMultiIEnumerable_167_2.
                _disposal_1_5.Push(newownDisposal_1_0_7_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    // This merge is the one place in these getters where the transient-scope list
                    // can receive entries, namely those added by CreateMultiIEnumerable_167_2.
                    transientScopeDisposal_1_23.AddRange(newleadingScopeDisposal_1_1_7_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldCurrentCultureInfo_1_52 = newcontainerInstanceFieldCurrentCultureInfo_1_52;
            }
            catch(Exception e)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_53?.Release();
        }
        _containerInstanceLock_1_53 = null;
        return _containerInstanceFieldCurrentCultureInfo_1_52;
    }

    /// <summary>
    /// Returns the container's single CurrentTextsViewModel, built with a parameterless constructor
    /// and with no dependencies resolved from the container.
    /// </summary>
    private CurrentTextsViewModel GetContainerInstanceCurrentTextsViewModel_40_0()
    {
        List<object> newleadingScopeDisposal_1_1_7_0 = new List<object>();
        ConcurrentStack<object> newownDisposal_1_0_7_0 = new ConcurrentStack<object>();
    
        if(_containerInstanceFieldCurrentTextsViewModel_1_54 is { } containerInstanceFieldCurrentTextsViewModel_1_54)
        {
            return containerInstanceFieldCurrentTextsViewModel_1_54;
        }
        var containerInstanceLock_1_55 = _containerInstanceLock_1_55;
        containerInstanceLock_1_55?.Wait();
        try
        {
            if(_containerInstanceFieldCurrentTextsViewModel_1_54 is { } containerInstanceFieldCurrentTextsViewModel_1_54_DoubleChecked)
            {
                return containerInstanceFieldCurrentTextsViewModel_1_54_DoubleChecked;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Nothing is pushed for disposal after this construction, so both local
                // collections stay empty.
                var newcontainerInstanceFieldCurrentTextsViewModel_1_54 = new CurrentTextsViewModel();
                if(this.Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel\" instance anymore.");
                }
                _disposal_1_5.Push(newownDisposal_1_0_7_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newleadingScopeDisposal_1_1_7_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Later calls get this same view model instance from the fast path at the top.
                _containerInstanceFieldCurrentTextsViewModel_1_54 = newcontainerInstanceFieldCurrentTextsViewModel_1_54;
            }
            catch(Exception e)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_55?.Release();
        }
        _containerInstanceLock_1_55 = null;
        return _containerInstanceFieldCurrentTextsViewModel_1_54;
    }

    /// <summary>
    /// Returns the container's single InstancePreferencesHandling, built from the options
    /// repository and the shared logger. It is one of three services in these getters whose
    /// instance is itself recorded for disposal. CurrentCultureInfo reaches it through a proxy.
    /// </summary>
    private InstancePreferencesHandling GetContainerInstanceInstancePreferencesHandling_41_0()
    {
        List<object> newleadingScopeDisposal_1_1_7_0 = new List<object>();
        ConcurrentStack<object> newownDisposal_1_0_7_0 = new ConcurrentStack<object>();
    
        if(_containerInstanceFieldInstancePreferencesHandling_1_56 is { } containerInstanceFieldInstancePreferencesHandling_1_56)
        {
            return containerInstanceFieldInstancePreferencesHandling_1_56;
        }
        var containerInstanceLock_1_57 = _containerInstanceLock_1_57;
        containerInstanceLock_1_57?.Wait();
        try
        {
            if(_containerInstanceFieldInstancePreferencesHandling_1_56 is { } containerInstanceFieldInstancePreferencesHandling_1_56_DoubleChecked)
            {
                return containerInstanceFieldInstancePreferencesHandling_1_56_DoubleChecked;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.InstancePreferencesHandling\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The repository is resolved first through its own cached getter, so the first
                // preferences request can also trigger the first build of the options repository.
                var newinternal_IRepository_57_37 = GetContainerInstanceOptionsRepository_107_0();
                var newinternal_ILogger_4_37 = GetContainerInstanceLogger_34_0();
                // Logger is set through an object initializer, which the language applies only
                // after the constructor returns. The constructor body therefore cannot use the
                // logger.
                var newcontainerInstanceFieldInstancePreferencesHandling_1_56 = new InstancePreferencesHandling(newinternal_IRepository_57_37)
                {Logger = newinternal_ILogger_4_37};
                // The instance is pushed before the second disposed check. If disposal is
                // detected, the stack handed to the failure handler already contains it.
                newownDisposal_1_0_7_0.Push(newcontainerInstanceFieldInstancePreferencesHandling_1_56);
                if(this.Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.InstancePreferencesHandling\" instance anymore.");
                }
                _disposal_1_5.Push(newownDisposal_1_0_7_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newleadingScopeDisposal_1_1_7_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Stored only after its own disposal stack has been placed on _disposal_1_5.
                _containerInstanceFieldInstancePreferencesHandling_1_56 = newcontainerInstanceFieldInstancePreferencesHandling_1_56;
            }
            catch(Exception e)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_57?.Release();
        }
        _containerInstanceLock_1_57 = null;
        return _containerInstanceFieldInstancePreferencesHandling_1_56;
    }

    /// <summary>
    /// Returns the container's single AppConfigurationCultureProxy. Only the registry goes through
    /// the constructor. The configuration and the logger are resolved beforehand and assigned
    /// afterwards.
    /// </summary>
    private AppConfigurationCultureProxy GetContainerInstanceAppConfigurationCultureProxy_42_0()
    {
        List<object> newleadingScopeDisposal_1_1_7_0 = new List<object>();
        ConcurrentStack<object> newownDisposal_1_0_7_0 = new ConcurrentStack<object>();
    
        if(_containerInstanceFieldAppConfigurationCultureProxy_1_58 is { } containerInstanceFieldAppConfigurationCultureProxy_1_58)
        {
            return containerInstanceFieldAppConfigurationCultureProxy_1_58;
        }
        var containerInstanceLock_1_59 = _containerInstanceLock_1_59;
        containerInstanceLock_1_59?.Wait();
        try
        {
            if(_containerInstanceFieldAppConfigurationCultureProxy_1_58 is { } containerInstanceFieldAppConfigurationCultureProxy_1_58_DoubleChecked)
            {
                return containerInstanceFieldAppConfigurationCultureProxy_1_58_DoubleChecked;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.AppConfigurationCultureProxy\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // All three dependencies are resolved before construction, in the order registry,
                // configuration, logger, each through its own cached getter.
                var newinternal_IAppConfigurationRegistry_4_47 = GetContainerInstanceAppConfigurationRegistry_30_0();
                var newinternal_IAppConfiguration_3_47 = GetContainerInstanceAppConfiguration_29_0();
                var newinternal_ILogger_4_47 = GetContainerInstanceLogger_34_0();
                // AppConfiguration and Logger are object-initializer assignments, so both are
                // still unset while the constructor runs. Nothing is pushed for disposal
                // afterwards.
                AppConfigurationCultureProxy newcontainerInstanceFieldAppConfigurationCultureProxy_1_58 = new AppConfigurationCultureProxy(newinternal_IAppConfigurationRegistry_4_47)
                {AppConfiguration = newinternal_IAppConfiguration_3_47, Logger = newinternal_ILogger_4_47};
                if(this.Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.AppConfigurationCultureProxy\" instance anymore.");
                }
                _disposal_1_5.Push(newownDisposal_1_0_7_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newleadingScopeDisposal_1_1_7_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Cached like the others. CurrentCultureInfo receives this same instance as its
                // culture proxy.
                _containerInstanceFieldAppConfigurationCultureProxy_1_58 = newcontainerInstanceFieldAppConfigurationCultureProxy_1_58;
            }
            catch(Exception e)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_59?.Release();
        }
        _containerInstanceLock_1_59 = null;
        return _containerInstanceFieldAppConfigurationCultureProxy_1_58;
    }

    /// <summary>
    /// Returns the container's single StatsigClientAdapter, constructed from the shared logger and
    /// the Statsig storage folder provider. The adapter is recorded in this resolution's disposal
    /// stack.
    /// </summary>
    private StatsigClientAdapter GetContainerInstanceStatsigClientAdapter_43_0()
    {
        List<object> newleadingScopeDisposal_1_1_7_0 = new List<object>();
        ConcurrentStack<object> newownDisposal_1_0_7_0 = new ConcurrentStack<object>();
    
        if(_containerInstanceFieldStatsigClientAdapter_1_60 is { } containerInstanceFieldStatsigClientAdapter_1_60)
        {
            return containerInstanceFieldStatsigClientAdapter_1_60;
        }
        var containerInstanceLock_1_61 = _containerInstanceLock_1_61;
        containerInstanceLock_1_61?.Wait();
        try
        {
            if(_containerInstanceFieldStatsigClientAdapter_1_60 is { } containerInstanceFieldStatsigClientAdapter_1_60_DoubleChecked)
            {
                return containerInstanceFieldStatsigClientAdapter_1_60_DoubleChecked;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Statsig.StatsigClientAdapter\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                var newinternal_ILogger_4_50 = GetContainerInstanceLogger_34_0();
                // The folder provider comes from its own cached getter, whose lock is taken while
                // this getter's lock is held.
                var newinternal_IStatsigStorageFolderProvider_7_50 = GetContainerInstanceStatsigStorageFolderProvider_118_0();
                var newcontainerInstanceFieldStatsigClientAdapter_1_60 = new StatsigClientAdapter(newinternal_ILogger_4_50, newinternal_IStatsigStorageFolderProvider_7_50);
                // Pushed before the late disposed check, so a build cancelled by disposal still
                // hands the adapter to the failure handler.
                newownDisposal_1_0_7_0.Push(newcontainerInstanceFieldStatsigClientAdapter_1_60);
                if(this.Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Statsig.StatsigClientAdapter\" instance anymore.");
                }
                _disposal_1_5.Push(newownDisposal_1_0_7_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newleadingScopeDisposal_1_1_7_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Once stored, every caller shares this single adapter for the life of the
                // container.
                _containerInstanceFieldStatsigClientAdapter_1_60 = newcontainerInstanceFieldStatsigClientAdapter_1_60;
            }
            catch(Exception e)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_61?.Release();
        }
        _containerInstanceLock_1_61 = null;
        return _containerInstanceFieldStatsigClientAdapter_1_60;
    }

    /// <summary>
    /// Returns the container's single CurrentUser, built from the user-features override, the
    /// server information and the logger, each resolved through its own cached getter. The instance
    /// is recorded for disposal.
    /// </summary>
    private CurrentUser GetContainerInstanceCurrentUser_44_0()
    {
        List<object> newleadingScopeDisposal_1_1_7_0 = new List<object>();
        ConcurrentStack<object> newownDisposal_1_0_7_0 = new ConcurrentStack<object>();
    
        if(_containerInstanceFieldCurrentUser_1_62 is { } containerInstanceFieldCurrentUser_1_62)
        {
            return containerInstanceFieldCurrentUser_1_62;
        }
        var containerInstanceLock_1_63 = _containerInstanceLock_1_63;
        containerInstanceLock_1_63?.Wait();
        try
        {
            if(_containerInstanceFieldCurrentUser_1_62 is { } containerInstanceFieldCurrentUser_1_62_DoubleChecked)
            {
                return containerInstanceFieldCurrentUser_1_62_DoubleChecked;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.CurrentUser\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                var newinternal_IUserFeaturesOverride_9_54 = GetContainerInstanceUserFeaturesOverride_119_0();
                var newinternal_IServerInformation_8_54 = GetContainerInstanceServerInformation_33_0();
                var newinternal_ILogger_4_54 = GetContainerInstanceLogger_34_0();
                // Constructor arguments follow the order they were resolved: features override,
                // server information, logger.
                var newcontainerInstanceFieldCurrentUser_1_62 = new CurrentUser(newinternal_IUserFeaturesOverride_9_54, newinternal_IServerInformation_8_54, newinternal_ILogger_4_54);
                // Pushed as soon as it exists, ahead of the second disposed check.
                newownDisposal_1_0_7_0.Push(newcontainerInstanceFieldCurrentUser_1_62);
                if(this.Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.CurrentUser\" instance anymore.");
                }
                _disposal_1_5.Push(newownDisposal_1_0_7_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newleadingScopeDisposal_1_1_7_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The cached CurrentUser is returned to every later caller.
                _containerInstanceFieldCurrentUser_1_62 = newcontainerInstanceFieldCurrentUser_1_62;
            }
            catch(Exception e)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_63?.Release();
        }
        _containerInstanceLock_1_63 = null;
        return _containerInstanceFieldCurrentUser_1_62;
    }

    /// <summary>
    /// Returns the container's single AppInfo. It combines the shared instance-id repository and
    /// event aggregator with two helpers created inline for this build. AppInfo is not pushed for
    /// disposal.
    /// </summary>
    private AppInfo GetContainerInstanceAppInfo_45_0()
    {
        List<object> newleadingScopeDisposal_1_1_7_0 = new List<object>();
        ConcurrentStack<object> newownDisposal_1_0_7_0 = new ConcurrentStack<object>();
    
        if(_containerInstanceFieldAppInfo_1_64 is { } containerInstanceFieldAppInfo_1_64)
        {
            return containerInstanceFieldAppInfo_1_64;
        }
        var containerInstanceLock_1_65 = _containerInstanceLock_1_65;
        containerInstanceLock_1_65?.Wait();
        try
        {
            if(_containerInstanceFieldAppInfo_1_64 is { } containerInstanceFieldAppInfo_1_64_DoubleChecked)
            {
                return containerInstanceFieldAppInfo_1_64_DoubleChecked;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.App.AppInfo\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                var newinternal_IInstanceIdRepository_5_55 = GetContainerInstanceInstanceIdRepository_120_0();
                // DotNetCoreVersionSource and GetAppVersion are created with new on each build
                // attempt instead of coming from a cached getter. After a successful build, only
                // the pair held by the cached AppInfo remains in use.
                DotNetCoreVersionSource newinternal_IDotNetVersionSource_6_55 = new DotNetCoreVersionSource();
                GetAppVersion newinternal_IGetAppVersion_5_55 = new GetAppVersion();
                // The container's shared event aggregator is passed to the constructor as its
                // event publisher.
                var newinternal_IEventPublisher_9_55 = GetContainerInstanceEventAggregator_61_0();
                var newcontainerInstanceFieldAppInfo_1_64 = new AppInfo(newinternal_IInstanceIdRepository_5_55, newinternal_IDotNetVersionSource_6_55, newinternal_IGetAppVersion_5_55, newinternal_IEventPublisher_9_55);
                if(this.Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.App.AppInfo\" instance anymore.");
                }
                _disposal_1_5.Push(newownDisposal_1_0_7_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newleadingScopeDisposal_1_1_7_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Stored only after the empty disposal collections have been recorded.
                _containerInstanceFieldAppInfo_1_64 = newcontainerInstanceFieldAppInfo_1_64;
            }
            catch(Exception e)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, newownDisposal_1_0_7_0, newleadingScopeDisposal_1_1_7_0);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_65?.Release();
        }
        _containerInstanceLock_1_65 = null;
        // Every caller, including those that waited on the lock during the first build, ends up
        // with this one cached AppInfo.
        return _containerInstanceFieldAppInfo_1_64;
    }

}
