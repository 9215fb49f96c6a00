/*
 * Lazily builds and caches one container-wide instance each of UserConfigurationHandling,
 * AppConfiguration, AppConfigurationRegistry, OidcBusyIndicator, IdentityManager,
 * ServerInformation, Logger and CefPathProvider. Every getter follows the same steps: an unlocked
 * check of its cache field, a wait on its own lock, a second check, a refusal once the container
 * is disposed, and then construction from other cached getters. After that it registers the new
 * object for disposal and publishes it to the field. Getters call each other, so the first call to
 * one creates its missing dependencies first. After the first successful build the lock field is
 * nulled, so later calls only read the field.
 */
using System;
using System.Threading;
using MrMeeseeks.DIE.Configuration.Attributes;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Oidc;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Performance;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Routing;
using DeepL.Views;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.SleepMode;
using DeepL.Models.Configuration;

namespace DeepL.DI;

[ContainerInstanceImplementationAggregation(typeof(MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel) )]
[ConstructorChoice(typeof(ProcessInfo), typeof(int) )]
[ConstructorChoice(typeof(TimeSpan) )]
[ImplementationChoice(typeof(Utilities.Logging.ILogger), typeof(Utilities.Logging.Logger) )]
[ImplementationChoice(typeof(ICryptography), typeof(HybridCryptographyAesGcm) )]
[InitializedInstances(typeof(InitializeLoginTrigger), typeof(CefLibraryLoader), typeof(OpenTelemetryPerformanceTransactionManager), typeof(CultureInfoSettingsViewModel), typeof(FeatureGatesManager), typeof(WakeUpObserver), typeof(BlockUsageListener), typeof(TranslatorShortcutObserver), typeof(RewriteShortcutObserver), typeof(DocTransShortcutObserver), typeof(SystemNotificationsListener), typeof(OidcNotifier), typeof(MainWindowHideAssistantTrigger), typeof(NativeMessagingCommunication), typeof(NativeMessagingConnectionListener))]
[CreateFunction(typeof(App), "CreateApp")]
[CreateFunction(typeof(IAppRemovalContext), "CreateAppRemovalContext")]
[CreateFunction(typeof(IAbManageChoosers), "CreateAbManageChoosers")]
[CreateFunction(typeof(DeepL.Models.App.IInstallationSourceManager), "CreateInstallationSourceManager")]
internal sealed partial class Container : MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, IAsyncDisposable, IDisposable
    {
        /// <summary>
        /// Returns the single UserConfigurationHandling. It draws six dependencies from their own
        /// cached getters, and those calls may build them on the spot. It also constructs a fresh
        /// PasswordStorage around the logger, and it builds the result only once because later
        /// calls return the cached field. The instance is pushed for disposal, so the container
        /// owns its lifetime.
        /// </summary>
        UserConfigurationHandling GetContainerInstanceUserConfigurationHandling_28_0()

        {
            // The local list is later added to the shared transient-scope list. The inner stack is
            // pushed onto the container's disposal stack, so anything placed on it is tied to the
            // container.
            System.Collections.Generic.List<Object> localDisposalCollection = new System.Collections.Generic.List<Object>();
            System.Collections.Concurrent.ConcurrentStack<Object> innerDisposalCollection = new System.Collections.Concurrent.ConcurrentStack<Object>();
            // This is the fast path with no lock: once the field is set, callers return here
            // without waiting.
            if (_containerInstanceFieldUserConfigurationHandling_1_32 is not null)
            {
                return _containerInstanceFieldUserConfigurationHandling_1_32;
            }
            // The lock is copied to a local because a finishing thread may null the field. Waiting
            // on and releasing the same local object keeps the wait and the release paired.
            var containerInstanceLock_1_33 = _containerInstanceLock_1_33;
            // The null-conditional call means no wait happens once the lock has been cleared. By
            // then the field is already set, and the check below returns it.
            containerInstanceLock_1_33?.Wait();
            try
            {
                // This second check is needed because another thread may have finished building
                // the instance while this one waited. Without it a second instance would be
                // created and registered.
                if (_containerInstanceFieldUserConfigurationHandling_1_32 is not null)
                {
                    return _containerInstanceFieldUserConfigurationHandling_1_32;
                }
                // A disposed container refuses to create new instances. The
                // ObjectDisposedException reaches the caller directly, because this check sits
                // outside the inner try.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.UserConfigurationHandling\" instance anymore.");
                }
                try
                {
                    // The counter records that a resolution is running, which lets disposal logic
                    // see work still in progress. It is always decremented in the finally below,
                    // even when construction throws.
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The order of these calls is the order in which missing dependencies are
                    // first created. Each called getter takes only its own lock, not this one.
                    var optionsRepository = GetContainerInstanceOptionsRepository_107_0();
                    var schedulersOwner = GetContainerInstanceAppIndependentSchedulersOwner_46_0();
                    var currentIdentity = GetContainerInstanceCurrentIdentity_76_0();
                    var currentUserFeatures = GetContainerInstanceCurrentUserFeatures_64_0();
                    var currentUser = GetContainerInstanceCurrentUser_44_0();
                    var logger = GetContainerInstanceLogger_34_0();
                    // PasswordStorage is not cached in a field. A new one is made for this
                    // construction only and handed straight to the constructor.
                    Models.Cryptography.IPasswordStorage newDeepLModelsCryptographyPasswordStorage_0_1 = new Models.Cryptography.PasswordStorage((Utilities.Logging.ILogger)logger);
                    var dataProtector = GetContainerInstanceWindowsDataProtector_108_0();
                    var newDeepLPersistenceOptionHandlingUserConfigurationHandling_0 = new UserConfigurationHandling(
                        (DeepL.Persistence.IRepository<DeepL.Persistence.Option.Entities.Options>)optionsRepository, // From container
                        (DeepL.Utilities.Scheduling.IHaveBackgroundScheduler)schedulersOwner, // From container
                        (DeepL.Models.Oidc.Api.ICurrentIdentity)currentIdentity, // From container
                        (DeepL.Models.Oidc.Api.ICurrentUserFeatures)currentUserFeatures, // From container
                        (DeepL.Models.Oidc.Api.ICurrentUser)currentUser, // From container
                        (Utilities.Logging.ILogger)logger, // From container
                        (Models.Cryptography.IPasswordStorage)newDeepLModelsCryptographyPasswordStorage_0_1,
                        (DeepL.Utilities.Security.IDataProtector)dataProtector // From container
                    );
                    
                    // The result is pushed before the second disposal check. If that check throws,
                    // the catch passes this stack, with the built instance in it, to the disposal
                    // exception helper.
                    innerDisposalCollection.Push(newDeepLPersistenceOptionHandlingUserConfigurationHandling_0);
                    
                    // The container may have been disposed while the dependencies above were being
                    // built. This check stops such a late instance from being published into a
                    // disposed container.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.UserConfigurationHandling\" instance anymore.");
                    }
                    // The whole inner stack goes onto the container's disposal stack as one entry,
                    // so it is handled when the container is disposed.
                    _disposal_1_5.Push(innerDisposalCollection);
                    {
                        // The transient-scope list is shared by all getters, so appending to it
                        // happens under its own lock. The finally releases that lock even if
                        // AddRange throws.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localDisposalCollection);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                    }
                    // The field is assigned only after registration succeeds. Callers on the
                    // unlocked fast path therefore never receive an instance that is not yet
                    // tracked for disposal.
                    _containerInstanceFieldUserConfigurationHandling_1_32 = newDeepLPersistenceOptionHandlingUserConfigurationHandling_0;
                }
                catch (Exception e)
                {
                    // Any failure, including the disposed checks above, goes through the helper
                    // along with both collections. The exception the helper returns is the one
                    // that is thrown.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, innerDisposalCollection, localDisposalCollection);
                }
                finally
                {
                    // The decrement comes before the release call, so the helper sees a count that
                    // no longer includes this resolution.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    // The helper receives the disposed flag, the counter and the release callback
                    // by reference. It runs on success and on failure alike, because it sits in
                    // the finally.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releasing in a finally matters here. If a throw left the lock held, every later
                // caller would block on it while the field stays null.
                containerInstanceLock_1_33?.Release();
            }
            // This line is reached only after a successful build; the early returns and throws
            // skip it. From then on callers never touch the lock.
            _containerInstanceLock_1_33 = null;
            return _containerInstanceFieldUserConfigurationHandling_1_32;
        }
        /// <summary>
        /// Returns the single AppConfiguration, built from the cached logger, a freshly made
        /// AppConfigurationStorages and the cached registry. Unlike UserConfigurationHandling, the
        /// new AppConfiguration is not pushed onto innerDisposalCollection. The inner stack and
        /// local list are still registered in the usual way.
        /// </summary>
        AppConfiguration GetContainerInstanceAppConfiguration_29_0()

        {
            // These are the same pair of disposal collections as in every getter in this class.
            System.Collections.Generic.List<Object> localDisposalCollection = new System.Collections.Generic.List<Object>();
            System.Collections.Concurrent.ConcurrentStack<Object> innerDisposalCollection = new System.Collections.Concurrent.ConcurrentStack<Object>();
            // Unlocked fast path. Once the field is set, no locking happens.
            if (_containerInstanceFieldAppConfiguration_1_34 is not null)
            {
                return _containerInstanceFieldAppConfiguration_1_34;
            }
            // The lock is copied locally so the release below targets the same object that was
            // waited on.
            var containerInstanceLock_1_35 = _containerInstanceLock_1_35;
            containerInstanceLock_1_35?.Wait();
            try
            {
                // Second check under the lock: another thread may have built the instance while
                // this one waited.
                if (_containerInstanceFieldAppConfiguration_1_34 is not null)
                {
                    return _containerInstanceFieldAppConfiguration_1_34;
                }
                // Creation is refused after disposal. This throw escapes before the counter is
                // touched.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.AppConfiguration\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var logger = GetContainerInstanceLogger_34_0();
                    var storagesProvider = GetContainerInstanceAppConfigurationStoragesProvider_164_0();
                    // The priority object is not cached anywhere. A new one is created per
                    // construction and shared only with the storages built on the next line.
                    global::DeepL.Models.Configuration.IAppConfigurationPriority newDeepLModelsConfigurationAppConfigurationSourcePriority_0_1 = new global::DeepL.Models.Configuration.AppConfigurationSourcePriority();
                    // The storages combine the cached storages provider with that priority, and
                    // only AppConfiguration receives them.
                    DeepL.Models.Configuration.IAppConfigurationStorages newDeepLModelsConfigurationAppConfigurationStorages_0_1 = new DeepL.Models.Configuration.AppConfigurationStorages((DeepL.Models.Configuration.IAppConfigurationStoragesProvider)storagesProvider, newDeepLModelsConfigurationAppConfigurationSourcePriority_0_1);
                    // The registry comes from its own cached getter, so AppConfiguration and any
                    // other consumer share one registry.
                    var registry = GetContainerInstanceAppConfigurationRegistry_30_0();
                    var newDeepLModelsConfigurationAppConfiguration_0 = new global::DeepL.Models.Configuration.AppConfiguration(
                        (Utilities.Logging.ILogger)logger, // From container
                        (DeepL.Models.Configuration.IAppConfigurationStorages)newDeepLModelsConfigurationAppConfigurationStorages_0_1,
                        (DeepL.Models.Configuration.IAppConfigurationRegistry)registry // From container
                    );
                    
                    // The container may have been disposed while the logger, storages provider or
                    // registry were being resolved.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.AppConfiguration\" instance anymore.");
                    }
                    // Registration happens before publishing, as in the other getters.
                    _disposal_1_5.Push(innerDisposalCollection);
                    {
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localDisposalCollection);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                    }
                    // The field is published last, after registration has completed.
                    _containerInstanceFieldAppConfiguration_1_34 = newDeepLModelsConfigurationAppConfiguration_0;
                }
                catch (Exception e)
                {
                    // Failures pass through the disposal helper, and the exception it returns is
                    // thrown.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, innerDisposalCollection, localDisposalCollection);
                }
                finally
                {
                    // The decrement happens before the helper call, so the helper sees the updated
                    // count.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releasing in a finally keeps the lock from staying held when construction
                // throws.
                containerInstanceLock_1_35?.Release();
            }
            // The lock is cleared only after a successful creation, so future calls skip it.
            _containerInstanceLock_1_35 = null;
            return _containerInstanceFieldAppConfiguration_1_34;
        }
        /// <summary>
        /// Returns the single AppConfigurationRegistry. Its only dependency is an
        /// AppConfigurationSettingTypeMapper made inline for this construction and not cached or
        /// registered. The registry itself is not pushed for disposal.
        /// </summary>
        AppConfigurationRegistry GetContainerInstanceAppConfigurationRegistry_30_0()

        {
            // Same disposal collections as the other getters; nothing in this method adds to the
            // inner stack.
            System.Collections.Generic.List<Object> localDisposalCollection = new System.Collections.Generic.List<Object>();
            System.Collections.Concurrent.ConcurrentStack<Object> innerDisposalCollection = new System.Collections.Concurrent.ConcurrentStack<Object>();
            // Unlocked fast path once the registry exists.
            if (_containerInstanceFieldAppConfigurationRegistry_1_36 is not null)
            {
                return _containerInstanceFieldAppConfigurationRegistry_1_36;
            }
            // The lock is copied locally so the wait and the release use the same object.
            var containerInstanceLock_1_37 = _containerInstanceLock_1_37;
            containerInstanceLock_1_37?.Wait();
            try
            {
                // The re-check under the lock prevents a second registry when two threads race on
                // the first call.
                if (_containerInstanceFieldAppConfigurationRegistry_1_36 is not null)
                {
                    return _containerInstanceFieldAppConfigurationRegistry_1_36;
                }
                // No new registry is created after the container is disposed.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.AppConfigurationRegistry\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // No other container getter is called here, so building the registry never
                    // triggers another getter's lock.
                    var newDeepLModelsConfigurationAppConfigurationRegistry_0 = new global::DeepL.Models.Configuration.AppConfigurationRegistry(
                        (DeepL.Models.Configuration.Types.IAppConfigurationSettingTypeMapper)new DeepL.Models.Configuration.Types.AppConfigurationSettingTypeMapper() // Inline instance
                    );
                    
                    // This disposal check runs after construction, before anything is published.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.AppConfigurationRegistry\" instance anymore.");
                    }
                    // The inner stack is registered with the container even though no instance was
                    // pushed onto it in this method.
                    _disposal_1_5.Push(innerDisposalCollection);
                    {
                        // The shared transient-scope list is only changed while holding its lock.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localDisposalCollection);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                    }
                    // The registry becomes visible to the fast path only after the steps above
                    // succeed.
                    _containerInstanceFieldAppConfigurationRegistry_1_36 = newDeepLModelsConfigurationAppConfigurationRegistry_0;
                }
                catch (Exception e)
                {
                    // Construction failures are routed through the disposal helper.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, innerDisposalCollection, localDisposalCollection);
                }
                finally
                {
                    // The counter is always decremented, then the helper runs, on both success and
                    // failure.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // The lock is released in a finally so a failed build does not block later
                // callers.
                containerInstanceLock_1_37?.Release();
            }
            // Once the registry exists, the lock is no longer needed.
            _containerInstanceLock_1_37 = null;
            return _containerInstanceFieldAppConfigurationRegistry_1_36;
        }
        /// <summary>
        /// Returns the single OidcBusyIndicator, built with no arguments and pushed for disposal so
        /// the container owns it.
        /// </summary>
        OidcBusyIndicator GetContainerInstanceOidcBusyIndicator_31_0()

        {
            // Same per-call disposal collections as the other getters.
            System.Collections.Generic.List<Object> localDisposalCollection = new System.Collections.Generic.List<Object>();
            System.Collections.Concurrent.ConcurrentStack<Object> innerDisposalCollection = new System.Collections.Concurrent.ConcurrentStack<Object>();
            // Unlocked fast path.
            if (_containerInstanceFieldOidcBusyIndicator_1_38 is not null)
            {
                return _containerInstanceFieldOidcBusyIndicator_1_38;
            }
            // The lock is copied locally so it is released on the same object even if the field is
            // nulled meanwhile.
            var containerInstanceLock_1_39 = _containerInstanceLock_1_39;
            containerInstanceLock_1_39?.Wait();
            try
            {
                // Re-check under the lock in case another thread finished first.
                if (_containerInstanceFieldOidcBusyIndicator_1_38 is not null)
                {
                    return _containerInstanceFieldOidcBusyIndicator_1_38;
                }
                // Refuses creation on a disposed container.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.OidcBusyIndicator\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The constructor takes no arguments, so no other getter is involved.
                    var newDeepLViewModelsOidcOidcBusyIndicator_0 = new OidcBusyIndicator();
                    
                    // The indicator goes on the inner stack, which later joins the container's
                    // disposal stack.
                    innerDisposalCollection.Push(newDeepLViewModelsOidcOidcBusyIndicator_0);
                    
                    // The container may have been disposed between the first check and this point.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.OidcBusyIndicator\" instance anymore.");
                    }
                    // Registers the inner stack holding the indicator.
                    _disposal_1_5.Push(innerDisposalCollection);
                    {
                        // The shared transient-scope list is guarded by its own lock.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localDisposalCollection);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                    }
                    // Published only after registration.
                    _containerInstanceFieldOidcBusyIndicator_1_38 = newDeepLViewModelsOidcOidcBusyIndicator_0;
                }
                catch (Exception e)
                {
                    // If the disposed check above throws, the helper receives the inner stack
                    // holding the indicator that was just built.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, innerDisposalCollection, localDisposalCollection);
                }
                finally
                {
                    // The counter always decrements, whatever the outcome.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Lock release is guaranteed by the finally.
                containerInstanceLock_1_39?.Release();
            }
            // After the first successful build, later calls never wait.
            _containerInstanceLock_1_39 = null;
            return _containerInstanceFieldOidcBusyIndicator_1_38;
        }
        /// <summary>
        /// Returns the single IdentityManager from eleven container getters. The current identity
        /// and current user are each passed twice, under two interfaces, so writes through the
        /// setter interfaces reach the same objects that readers use. The UserConfigurationHandling
        /// getter called here itself needs CurrentIdentity, CurrentUser and Logger, which are
        /// already cached by then and come back from the fast path. The result is pushed for
        /// disposal.
        /// </summary>
        IdentityManager GetContainerInstanceIdentityManager_32_0()

        {
            // Same disposal collections as the other getters.
            System.Collections.Generic.List<Object> localDisposalCollection = new System.Collections.Generic.List<Object>();
            System.Collections.Concurrent.ConcurrentStack<Object> innerDisposalCollection = new System.Collections.Concurrent.ConcurrentStack<Object>();
            // Unlocked fast path.
            if (_containerInstanceFieldIdentityManager_1_40 is not null)
            {
                return _containerInstanceFieldIdentityManager_1_40;
            }
            // The lock is copied locally so the wait and the release are paired.
            var containerInstanceLock_1_41 = _containerInstanceLock_1_41;
            containerInstanceLock_1_41?.Wait();
            try
            {
                // Re-check under the lock.
                if (_containerInstanceFieldIdentityManager_1_40 is not null)
                {
                    return _containerInstanceFieldIdentityManager_1_40;
                }
                // Refuses creation after disposal.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.IdentityManager\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var oidcService = GetContainerInstanceOidcService_109_0();
                    var accountRpcService = GetContainerInstanceAccountRpcService_110_0();
                    // This one CurrentIdentity instance is later passed as both
                    // IIdentityTokenSetter and ICurrentIdentity.
                    var currentIdentity = GetContainerInstanceCurrentIdentity_76_0();
                    var sessionManager = GetContainerInstanceSessionManager_111_0();
                    // This one CurrentUser instance is later passed as both ICurrentUser and
                    // ICurrentUserSetter.
                    var currentUser = GetContainerInstanceCurrentUser_44_0();
                    var eventAggregator = GetContainerInstanceEventAggregator_61_0();
                    var sleepMode = GetContainerInstanceSleepMode_112_0();
                    var logger = GetContainerInstanceLogger_34_0();
                    // If UserConfigurationHandling does not exist yet, this call builds it under
                    // its own lock while this getter still holds its lock.
                    var userConfigurationHandling = GetContainerInstanceUserConfigurationHandling_28_0();
                    // The user builder is passed without a cast, so its getter's return type
                    // already matches the constructor parameter.
                    var userBuilder = GetContainerInstanceUserBuilder_113_0();
                    var dateTimeOffsetSource = GetContainerInstanceDateTimeOffsetSource_114_0();
                    var newDeepLModelsOidcIdentityManager_0 = new IdentityManager(
                        (DeepL.Models.Oidc.IOidcService)oidcService, // From container
                        (DeepL.Models.Oidc.IAccountRpcService)accountRpcService, // From container
                        (DeepL.Models.Oidc.IIdentityTokenSetter)currentIdentity, // From container
                        (DeepL.Models.Oidc.Api.ICurrentIdentity)currentIdentity, // From container
                        (DeepL.Models.Session.ISessionManager)sessionManager, // From container
                        (DeepL.Models.Oidc.Api.ICurrentUser)currentUser, // From container
                        (DeepL.Models.Oidc.ICurrentUserSetter)currentUser, // From container
                        (DeepL.Utilities.Events.IEventPublisher)eventAggregator, // From container
                        (DeepL.Models.SleepMode.ISleepMode)sleepMode, // From container
                        (DeepL.Utilities.Logging.ILogger)logger, // From container
                        (DeepL.Models.OptionsHandling.IUserConfigurationHandling)userConfigurationHandling, // From container
                        userBuilder, // From container
                        (DeepL.Utilities.IDateTimeOffsetSource)dateTimeOffsetSource // From container
                    );
                    
                    // The identity manager goes on the inner stack so the container disposes it.
                    innerDisposalCollection.Push(newDeepLModelsOidcIdentityManager_0);
                    
                    // The container may have been disposed while the eleven dependencies were
                    // being resolved.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.IdentityManager\" instance anymore.");
                    }
                    // Registers the inner stack with the container.
                    _disposal_1_5.Push(innerDisposalCollection);
                    {
                        // The transient-scope list is modified under its lock.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localDisposalCollection);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                    }
                    // Published after registration.
                    _containerInstanceFieldIdentityManager_1_40 = newDeepLModelsOidcIdentityManager_0;
                }
                catch (Exception e)
                {
                    // Failures go to the disposal helper together with the inner stack.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, innerDisposalCollection, localDisposalCollection);
                }
                finally
                {
                    // The counter decrement always runs.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // The lock is released in a finally.
                containerInstanceLock_1_41?.Release();
            }
            // Cleared after a successful build.
            _containerInstanceLock_1_41 = null;
            return _containerInstanceFieldIdentityManager_1_40;
        }
        /// <summary>
        /// Returns the single ServerInformation. It takes the cached GetSettings instance, passes
        /// it through DIE_Factory_ISettings, and hands the result to the constructor. The instance
        /// is not pushed for disposal.
        /// </summary>
        ServerInformation GetContainerInstanceServerInformation_33_0()

        {
            // Same disposal collections as the other getters.
            System.Collections.Generic.List<Object> localDisposalCollection = new System.Collections.Generic.List<Object>();
            System.Collections.Concurrent.ConcurrentStack<Object> innerDisposalCollection = new System.Collections.Concurrent.ConcurrentStack<Object>();
            // Unlocked fast path.
            if (_containerInstanceFieldServerInformation_1_42 is not null)
            {
                return _containerInstanceFieldServerInformation_1_42;
            }
            // The lock is copied locally so it is released on the same object.
            var containerInstanceLock_1_43 = _containerInstanceLock_1_43;
            containerInstanceLock_1_43?.Wait();
            try
            {
                // Re-check under the lock.
                if (_containerInstanceFieldServerInformation_1_42 is not null)
                {
                    return _containerInstanceFieldServerInformation_1_42;
                }
                // Refuses creation after disposal.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.ServerInformation\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The settings source is a cached container instance shared with other
                    // consumers.
                    var getSettings = GetContainerInstanceGetSettings_165_0();
                    // The factory call runs inside the try, so an exception from it goes through
                    // the disposal helper like any other construction failure.
                    var newDeepLViewModelsRoutingServerInformation_0 = new ServerInformation(
                        DIE_Factory_ISettings(getSettings)
                    );
                    
                    // Disposal may have begun during the factory call.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.ServerInformation\" instance anymore.");
                    }
                    // Registers the inner stack with the container.
                    _disposal_1_5.Push(innerDisposalCollection);
                    {
                        // Transient-scope list access is serialized by its lock.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localDisposalCollection);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                    }
                    // Published after registration.
                    _containerInstanceFieldServerInformation_1_42 = newDeepLViewModelsRoutingServerInformation_0;
                }
                catch (Exception e)
                {
                    // Failures are routed through the helper.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, innerDisposalCollection, localDisposalCollection);
                }
                finally
                {
                    // The counter decrement always runs.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // The lock is released in a finally.
                containerInstanceLock_1_43?.Release();
            }
            // After this, callers use only the fast path.
            _containerInstanceLock_1_43 = null;
            return _containerInstanceFieldServerInformation_1_42;
        }
        /// <summary>
        /// Returns the single Logger, which most other getters here depend on. It combines a cached
        /// log file provider and date-time source with the program arguments from
        /// DIE_Factory_ProgramArguments and a Lazy for the enricher sequence. The logger is pushed
        /// for disposal.
        /// </summary>
        Utilities.Logging.Logger GetContainerInstanceLogger_34_0()

        {
            // Same disposal collections as the other getters.
            System.Collections.Generic.List<Object> localDisposalCollection = new System.Collections.Generic.List<Object>();
            System.Collections.Concurrent.ConcurrentStack<Object> innerDisposalCollection = new System.Collections.Concurrent.ConcurrentStack<Object>();
            // Unlocked fast path, the one most callers here take because many getters request the
            // logger.
            if (_containerInstanceFieldLogger_1_44 is not null)
            {
                return _containerInstanceFieldLogger_1_44;
            }
            // The lock is copied locally so the release matches the wait.
            var containerInstanceLock_1_45 = _containerInstanceLock_1_45;
            containerInstanceLock_1_45?.Wait();
            try
            {
                // Re-check under the lock.
                if (_containerInstanceFieldLogger_1_44 is not null)
                {
                    return _containerInstanceFieldLogger_1_44;
                }
                // Refuses creation after disposal.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Logging.Logger\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var logFileProvider = GetContainerInstanceLogFileProvider_115_0();
                    var dateTimeSource = GetContainerInstanceDateDateTimeSource_116_0();
                    // The program arguments come straight from DIE_Factory_ProgramArguments, with
                    // no container getter or lock involved.
                    DeepL.Utilities.Program.IProgramArguments scopedDeepLUtilitiesProgramIProgramArguments_0_1 = DIE_Factory_ProgramArguments;
                    // The factory does not run now but on the first read of Value. It runs at most
                    // once, because Lazy created from a delegate alone uses
                    // ExecutionAndPublication mode. Its disposed checks and registration therefore
                    // happen at that later time.
                    System.Lazy<System.Collections.Generic.IEnumerable<DeepL.Utilities.Logging.ISerilogConfigurationEnricher>> newSystemLazySystemCollectionsGenericIEnumerableDeepLUtilitiesLoggingISerilogConfigurationEnricher_0_1 = new(() =>
                    {
                        // The Lazy factory has its own pair of collections, separate from the
                        // logger's, and registers them itself when it runs.
                        System.Collections.Generic.List<Object> localDisposalCollection = new System.Collections.Generic.List<Object>();
                        System.Collections.Concurrent.ConcurrentStack<Object> innerDisposalCollection = new System.Collections.Concurrent.ConcurrentStack<Object>();
                        // The check runs when Value is first read. If the container is disposed
                        // before then, reading Value throws ObjectDisposedException.
                        if (Disposed_1_2)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::System.Collections.Generic.IEnumerable<global::DeepL.Utilities.Logging.ISerilogConfigurationEnricher>\" instance anymore.");
                        }
                        try
                        {
                            // The counter covers the deferred resolution too, so an evaluation
                            // that runs late is still seen as in progress.
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // CreateIEnumerable_166_2 receives both collections so it can record
                            // anything disposable it creates.
                            var newLocal_0 = CreateIEnumerable_166_2(innerDisposalCollection, localDisposalCollection);
                            // Disposal may have started while the enrichers were being created.
                            if (Disposed_1_2)
                            {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::System.Collections.Generic.IEnumerable<global::DeepL.Utilities.Logging.ISerilogConfigurationEnricher>\" instance anymore.");
                            }
                            // Registers the enumeration's inner stack with the container.
                            _disposal_1_5.Push(innerDisposalCollection);
                            {
                                // The same transient-scope lock is used as in the getters, so a
                                // late Lazy evaluation does not race with them.
                                transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    transientScopeDisposal_1_23.AddRange(localDisposalCollection);
                                }
                                finally
                                {
                                    transientScopeDisposalLock_1_24.Release();
                                }
                            }
                            // The sequence returned here becomes the cached Value of the Lazy.
                            return newLocal_0;
                        }
                        catch (Exception e)
                        {
                            // A failure inside the factory goes through the same helper. Lazy then
                            // caches and rethrows that exception on later reads of Value.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, innerDisposalCollection, localDisposalCollection);
                        }
                        finally
                        {
                            // The counter decrement always runs, followed by the release helper.
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // The Lazy is passed unevaluated, so the enrichers are created only if and
                    // when the logger reads Value.
                    var newDeepLUtilitiesLoggingLogger_0 = new Utilities.Logging.Logger(
                        (DeepL.Utilities.Logging.ILogFileProvider)logFileProvider, // From container
                        (Utilities.IDateTimeSource)dateTimeSource, // From container
                        scopedDeepLUtilitiesProgramIProgramArguments_0_1,
                        newSystemLazySystemCollectionsGenericIEnumerableDeepLUtilitiesLoggingISerilogConfigurationEnricher_0_1
                    );
                    
                    // The logger goes on the inner stack for container disposal.
                    innerDisposalCollection.Push(newDeepLUtilitiesLoggingLogger_0);
                    
                    // The container may have been disposed while the log file provider or
                    // date-time source were being resolved.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Logging.Logger\" instance anymore.");
                    }
                    // Registers the logger's inner stack.
                    _disposal_1_5.Push(innerDisposalCollection);
                    {
                        // The transient-scope list is changed under its lock.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localDisposalCollection);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                    }
                    // Published after registration.
                    _containerInstanceFieldLogger_1_44 = newDeepLUtilitiesLoggingLogger_0;
                }
                catch (Exception e)
                {
                    // Failures go to the disposal helper.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, innerDisposalCollection, localDisposalCollection);
                }
                finally
                {
                    // The counter decrement always runs.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // The lock is released in a finally.
                containerInstanceLock_1_45?.Release();
            }
            // Cleared after a successful build.
            _containerInstanceLock_1_45 = null;
            return _containerInstanceFieldLogger_1_44;
        }
        /// <summary>
        /// Returns the single CefPathProvider. It is built on a fresh EnvironmentVariableManager
        /// that wraps the cached logger, and neither object is pushed for disposal.
        /// </summary>
        CefPathProvider GetContainerInstanceCefPathProvider_35_0()

        {
            // Same disposal collections as the other getters.
            System.Collections.Generic.List<Object> localDisposalCollection = new System.Collections.Generic.List<Object>();
            System.Collections.Concurrent.ConcurrentStack<Object> innerDisposalCollection = new System.Collections.Concurrent.ConcurrentStack<Object>();
            // Unlocked fast path.
            if (_containerInstanceFieldCefPathProvider_1_46 is not null)
            {
                return _containerInstanceFieldCefPathProvider_1_46;
            }
            // The lock is copied locally so it is released on the same object.
            var containerInstanceLock_1_47 = _containerInstanceLock_1_47;
            containerInstanceLock_1_47?.Wait();
            try
            {
                // Re-check under the lock.
                if (_containerInstanceFieldCefPathProvider_1_46 is not null)
                {
                    return _containerInstanceFieldCefPathProvider_1_46;
                }
                // Refuses creation after disposal.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.Initialization.CefPathProvider\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // Creates the logger first if this is the first request for it.
                    var logger = GetContainerInstanceLogger_34_0();
                    // The environment variable manager is not cached. This provider is its only
                    // holder.
                    DeepL.Utilities.Environment.IEnvironmentVariableManager newDeepLUtilitiesEnvironmentEnvironmentVariableManager_0_1 = new EnvironmentVariableManager((DeepL.Utilities.Logging.ILogger)logger);
                    var newDeepLViewsBrowserInitializationCefPathProvider_0 = new CefPathProvider(
                        (DeepL.Utilities.Environment.IEnvironmentVariableManager)newDeepLUtilitiesEnvironmentEnvironmentVariableManager_0_1
                    );
                    
                    // Disposal may have begun while the logger was being resolved.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.Initialization.CefPathProvider\" instance anymore.");
                    }
                    // Registers the inner stack with the container.
                    _disposal_1_5.Push(innerDisposalCollection);
                    {
                        // The transient-scope list is changed under its lock.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localDisposalCollection);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                    }
                    // Published after registration.
                    _containerInstanceFieldCefPathProvider_1_46 = newDeepLViewsBrowserInitializationCefPathProvider_0;
                }
                catch (Exception e)
                {
                    // Failures go to the disposal helper.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, innerDisposalCollection, localDisposalCollection);
                }
                finally
                {
                    // The counter decrement always runs.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // The lock is released in a finally.
                containerInstanceLock_1_47?.Release();
            }
            // Cleared after a successful build, so later callers never wait.
            _containerInstanceLock_1_47 = null;
            return _containerInstanceFieldCefPathProvider_1_46;
        }
    }
