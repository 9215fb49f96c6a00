/*
 * Lazily builds and caches one container-wide instance each of the start main window, the
 * assistant listener, the tray icon, the proxy handling and the JSON persistence serializer. Each
 * getter uses double-checked locking: it reads its cached field without locking, waits on its own
 * lock, reads the field again, refuses to build if the container is disposed, then builds the
 * dependencies through other getters or direct construction. While an instance is being built, the
 * shared resolution counter is raised. Afterwards it is lowered and ReleaseDisposeAsync_0_21 is
 * called, so disposal can coordinate with resolutions still in progress. Once a getter succeeds it
 * nulls its lock field, so later calls skip locking entirely.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using DeepL.Models.Proxy;
using DeepL.Persistence;
using DeepL.ViewModels.Assistant;
using DeepL.Views.MainWindow;
using DeepL.Views.TrayIcon;
using MrMeeseeks.DIE;

namespace DeepL.DI;

internal sealed partial class Container
{
    /// <summary>
    /// Returns the single StartMainWindow, building it on first call from the window configuration
    /// proxy, the main window, its view model, the updater, the tray icon, the onboarding display
    /// and an onboarding usage specification. Several dependencies come from other getters, each
    /// with its own lock, so this call can nest into them, for example into
    /// GetContainerInstanceTrayIcon_191_0.
    /// </summary>
    private StartMainWindow GetContainerInstanceStartMainWindow_188_0()
    {
        // These collections are created before the cached check, so a cache hit still allocates
        // them. disposalInstances gathers objects handed to the shared transient-scope list;
        // disposalItself gathers objects this scope disposes.
        var disposalInstances = new List<object>();
        var disposalItself = new ConcurrentStack<object>();
        
        // Fast path without locking: once the field is set it is never cleared here, so a non-null
        // read can be returned directly.
        if(_containerInstanceFieldStartMainWindow_1_216 is not null)
        {
            return _containerInstanceFieldStartMainWindow_1_216;
        }
        
        // The lock is copied to a local so that Wait and the Release in the outer finally use the
        // same object, even if another thread nulls the field in between.
        var containerInstanceLock_1_217 = _containerInstanceLock_1_217;
        // The lock field becomes null only after a successful build has stored the instance, so
        // skipping the wait through ?. is safe for any caller arriving after that point.
        containerInstanceLock_1_217?.Wait();

        try
        {
            // Second check: a thread that waited while another finished the build returns the
            // stored instance instead of building a second one.
            if(_containerInstanceFieldStartMainWindow_1_216 is not null)
            {
                return _containerInstanceFieldStartMainWindow_1_216;
            }
            
            // Checked under the lock so that no new instance is started for a scope that is
            // already disposed.
            if (Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MainWindow.StartMainWindow\" instance anymore.");
            }

            try
            {
                // Counts this resolution as in flight; the finally block lowers the count again on
                // every exit from this try, including exceptions.
                Interlocked.Increment(ref resolutionCounter_1_21);
                // The same options repository instance is passed to both the window configuration
                // handling and the dialog configuration handling built below.
                var injectedInstance42 = GetContainerInstanceOptionsRepository_107_0();
                var injectedInstance43 = new DeepL.ViewModels.OptionsHandling.WindowConfigurationHandlingProxy((DeepL.Models.OptionsHandling.IWindowConfigurationHandling)new DeepL.Persistence.Option.Handling.WindowConfigurationHandling((DeepL.Persistence.IRepository<DeepL.Persistence.Option.Entities.Options>)injectedInstance42));
                var injectedInstance44 = GetContainerInstanceMainWindow_287_0();
                var injectedInstance45 = GetContainerInstanceMainWindowViewModel_288_0();
                var injectedInstance46 = GetContainerInstanceAppUpdater_289_0();
                var injectedInstance47 = GetContainerInstanceTrayIcon_191_0();
                var injectedInstance48 = GetContainerInstanceDisplayOnboardingWizard_55_0();
                var injectedInstance49 = new DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling((DeepL.Persistence.IRepository<DeepL.Persistence.Option.Entities.Options>)injectedInstance42);
                var injectedInstance50 = GetContainerInstanceInstaller_80_0();
                // OnboardingWizardUsageSpecification is created fresh here from the dialog
                // configuration handling, the first-run checker, the onboarding configuration, the
                // logger and the event publisher; only the window holds it.
                var injectedInstance51 = GetContainerInstanceOnboardingWizardConfigurationHandling_340_0();
                var injectedInstance52 = GetContainerInstanceLogger_34_0();
                var injectedInstance53 = GetContainerInstanceEventAggregator_61_0();
                var injectedInstance54 = new DeepL.ViewModels.OnboardingWizard.OnboardingWizardUsageSpecification((DeepL.Models.OptionsHandling.IDialogConfigurationHandling)injectedInstance49, (DeepL.ViewModels.Installer.IIsFirstRunChecker)injectedInstance50, (DeepL.Models.OnboardingWizard.IOnboardingWizardConfigurationHandling)injectedInstance51, (DeepL.Utilities.Logging.ILogger)injectedInstance52, (DeepL.Utilities.Events.IEventPublisher)injectedInstance53);
                // The window gets the proxy, not the WindowConfigurationHandling itself. Unlike
                // the other getters in this file, the instance is not pushed onto disposalItself,
                // so the stack pushed below stays empty.
                var instance = new DeepL.Views.MainWindow.StartMainWindow(injectedInstance43, injectedInstance44, (DeepL.ViewModels.MainWindow.IMainWindowViewModel)injectedInstance45, (DeepL.Views.Installer.IAppUpdater)injectedInstance46, injectedInstance47, (DeepL.ViewModels.OnboardingWizard.Display.IDisplayOnboardingWizard)injectedInstance48, injectedInstance54);
                // Dispose may have begun while the dependencies were being built. Throwing here
                // sends control to the catch, which hands the collected disposables to the dispose
                // helper.
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MainWindow.StartMainWindow\" instance anymore.");
                }
                // Registers this resolution's stack with the scope's disposal list, so the objects
                // in it are disposed together with the container.
                _disposal_1_5.Push(disposalItself);
                
                // The shared transient list is guarded by its own lock, so concurrent resolutions
                // do not corrupt it during AddRange.
                transientScopeDisposalLock_1_24.Wait();

                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalInstances);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }

                // The field is assigned last, after all registration succeeded; if anything above
                // throws, the field stays null and a later call tries again.
                _containerInstanceFieldStartMainWindow_1_216 = instance;
            }
            catch(Exception disposingExceptionInstance)
            {
                // The helper receives this resolution's disposal collections and returns the
                // exception to rethrow, so failure does not leave half-built objects alive.
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposingExceptionInstance, disposalItself, disposalInstances);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
                // Runs after the counter is lowered, passing the disposed flag, the counter and
                // releaseDisposeAsync_1_22, so a dispose that started during this resolution can
                // proceed once nothing is resolving.
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21
                    (
                     ref _disposed_1_0,
                     ref resolutionCounter_1_21,
                     releaseDisposeAsync_1_22
                    );
            }
        }
        finally
        {
            // Runs on every exit path, including the early return from the second check, so
            // waiting threads are never left blocked.
            containerInstanceLock_1_217?.Release();
        }

        // Reached only after a successful build. Threads that already copied the old lock still
        // wait on it, then see the stored instance on the second check.
        _containerInstanceLock_1_217 = null;
        return _containerInstanceFieldStartMainWindow_1_216;
    }
    /// <summary>
    /// Returns the single AssistantListener, built on first call from automation, foreground,
    /// preference, scheduler, display, window, blacklist, click and observer services. It uses the
    /// same locking, disposal and counter steps as the start main window getter.
    /// </summary>
    private AssistantListener GetContainerInstanceAssistantListener_190_0()
    {
        var disposalInstances = new List<object>();
        var disposalItself = new ConcurrentStack<object>();
        
        if(_containerInstanceFieldAssistantListener_1_218 is not null)
        {
            return _containerInstanceFieldAssistantListener_1_218;
        }
        
        var containerInstanceLock_1_219 = _containerInstanceLock_1_219;
        containerInstanceLock_1_219?.Wait();

        try
        {
            if(_containerInstanceFieldAssistantListener_1_218 is not null)
            {
                return _containerInstanceFieldAssistantListener_1_218;
            }
            
            if (Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.AssistantListener\" instance anymore.");
            }

            try
            {
                Interlocked.Increment(ref resolutionCounter_1_21);
                var injectedInstance59 = GetContainerInstanceAutomationManager_290_0();
                var injectedInstance60 = GetContainerInstanceForegroundBlockedObserver_291_0();
                var injectedInstance61 = GetContainerInstanceInstancePreferencesHandling_41_0();
                var injectedInstance62 = GetContainerInstanceAppIndependentSchedulersOwner_46_0();
                var injectedInstance63 = GetContainerInstanceDisplayAssistantView_78_0();
                // A new AssistantLocationResolver is made for this listener, using the shared
                // current culture info.
                var injectedInstance64 = new DeepL.ViewModels.Assistant.AssistantLocationResolver((DeepL.Utilities.Culture.ICurrentCultureInfo)GetContainerInstanceCurrentCultureInfo_39_0());
                var injectedInstance65 = GetContainerInstanceActiveWindowProvider_292_0();
                var injectedInstance66 = GetContainerInstanceAssistantBlacklistHandling_293_0();
                var injectedInstance67 = GetContainerInstanceAutomationClickTrigger_294_0();
                var injectedInstance68 = GetContainerInstanceMainWindowActivationObserver_52_0();
                var injectedInstance69 = GetContainerInstanceMainWindowFocusedObserver_295_0();
                var injectedInstance70 = GetContainerInstanceCurrentAssistantLocation_67_0();
                var injectedInstance71 = GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0();
                var injectedInstance72 = GetContainerInstanceCurrentUserFeatures_64_0();
                // The usage specification combines the B2B app-usage specification with the
                // current user's features; it is created here and held only by the listener.
                var injectedInstance73 = new DeepL.ViewModels.Assistant.AssistantUsageSpecification((DeepL.ViewModels.B2B.BlockUsage.IB2BAppUsageSpecification)injectedInstance71, (DeepL.Models.Oidc.Api.ICurrentUserFeatures)injectedInstance72);
                var instance = new AssistantListener((DeepL.Utilities.Automation.IAutomationManager)injectedInstance59, (DeepL.Utilities.Automation.IForegroundBlockedObserver)injectedInstance60, (DeepL.Models.OptionsHandling.IInstancePreferencesHandling)injectedInstance61, (DeepL.Utilities.Scheduling.IHaveBackgroundScheduler)injectedInstance62, (DeepL.ViewModels.Assistant.Display.IDisplayAssistantView)injectedInstance63, injectedInstance64, (DeepL.Utilities.Native.ActiveWindow.IActiveWindowProvider)injectedInstance65, (DeepL.Models.Blacklist.IAssistantBlacklistHandling)injectedInstance66, (DeepL.ViewModels.Assistant.IAutomationClickTrigger)injectedInstance67, (DeepL.ViewModels.MainWindow.Display.IMainWindowActivationObserver)injectedInstance68, (DeepL.ViewModels.MainWindow.Display.IMainWindowFocusedObserver)injectedInstance69, (DeepL.ViewModels.Assistant.Display.ICurrentAssistantLocation)injectedInstance70, injectedInstance73);
                // The listener is pushed before the disposed re-check, so if disposal has begun
                // the catch can dispose it along with the rest of this resolution.
                disposalItself.Push(instance);
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.AssistantListener\" instance anymore.");
                }
                _disposal_1_5.Push(disposalItself);
                
                transientScopeDisposalLock_1_24.Wait();

                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalInstances);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }

                _containerInstanceFieldAssistantListener_1_218 = instance;
            }
            catch(Exception disposingExceptionInstance)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposingExceptionInstance, disposalItself, disposalInstances);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21
                    (
                     ref _disposed_1_0,
                     ref resolutionCounter_1_21,
                     releaseDisposeAsync_1_22
                    );
            }
        }
        finally
        {
            containerInstanceLock_1_219?.Release();
        }

        _containerInstanceLock_1_219 = null;
        return _containerInstanceFieldAssistantListener_1_218;
    }
    /// <summary>
    /// Returns the single tray icon, built from the theming view model, the main scheduler owner,
    /// the tray icon view model and a factory for popup content. The factory, not a popup instance,
    /// is what the icon receives.
    /// </summary>
    private DeepL.Views.TrayIcon.TrayIcon GetContainerInstanceTrayIcon_191_0()
    {
        var disposalInstances = new List<object>();
        var disposalItself = new ConcurrentStack<object>();
        
        if(_containerInstanceFieldTrayIcon_1_220 is not null)
        {
            return _containerInstanceFieldTrayIcon_1_220;
        }
        
        var containerInstanceLock_1_221 = _containerInstanceLock_1_221;
        containerInstanceLock_1_221?.Wait();

        try
        {
            if(_containerInstanceFieldTrayIcon_1_220 is not null)
            {
                return _containerInstanceFieldTrayIcon_1_220;
            }
            
            if (Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.TrayIcon.TrayIcon\" instance anymore.");
            }

            try
            {
                Interlocked.Increment(ref resolutionCounter_1_21);
                var injectedInstance75 = GetContainerInstanceUiThemingViewModel_139_0();
                var injectedInstance76 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                var injectedInstance77 = GetContainerInstanceTrayIconViewModel_296_0();
                // Each call of this factory builds a new TrayIconPopupContent with its own
                // disposal collections. It takes no container lock and does no caching, so the
                // icon may create popups as often as it needs.
                Func<TrayIconPopupContent> injectedFunc78 = () => 
                {
                    var disposalInstances26 = new List<object>();
                    var disposalItself24 = new ConcurrentStack<object>();
                    // The factory can run long after the icon was built, so it checks disposal
                    // itself before creating anything.
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.TrayIcon.TrayIconPopupContent\" instance anymore.");
                    }
                    
                    try
                    {  
                        // The factory raises and lowers the shared resolution counter itself, so
                        // disposal also accounts for popups being built.
                        Interlocked.Increment(ref resolutionCounter_1_21);
                        // The creation helper receives this call's collections and registers the
                        // objects it makes into them.
                        var instance32 = CreateTrayIconPopupContent_352_2(disposalItself24, disposalInstances26);
                        if(Disposed_1_2)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.TrayIcon.TrayIconPopupContent\" instance anymore.");
                        }
                        // Every factory call pushes its own stack onto the scope's disposal list,
                        // so each popup created is disposed with the container.
                        _disposal_1_5.Push(disposalItself24);
                        
                        transientScopeDisposalLock_1_24.Wait();

                        try
                        {
                            transientScopeDisposal_1_23.AddRange(disposalInstances26);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }

                        return instance32;
                    }
                    catch(Exception disposingExceptionInstance)
                    {
                        // On failure only this call's partly built objects are handed to the
                        // dispose helper; the tray icon itself is unaffected.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposingExceptionInstance, disposalItself24, disposalInstances26);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref resolutionCounter_1_21);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21
                            (
                             ref _disposed_1_0,
                             ref resolutionCounter_1_21,
                             releaseDisposeAsync_1_22
                            );
                    }
                };
                var instance = new DeepL.Views.TrayIcon.TrayIcon((DeepL.ViewModels.Theming.IUiThemingViewModel)injectedInstance75, (DeepL.Utilities.Scheduling.IHaveMainScheduler)injectedInstance76, (DeepL.ViewModels.TrayIcon.ITrayIconViewModel)injectedInstance77, injectedFunc78);
                // Pushed before the disposed re-check, so a dispose that starts during
                // construction still reaches the icon through the catch.
                disposalItself.Push(instance);
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.TrayIcon.TrayIcon\" instance anymore.");
                }
                _disposal_1_5.Push(disposalItself);
                
                transientScopeDisposalLock_1_24.Wait();

                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalInstances);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }

                // Cached only after registration, so a failed build leaves the field null and the
                // next call builds again.
                _containerInstanceFieldTrayIcon_1_220 = instance;
            }
            catch(Exception disposingExceptionInstance)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposingExceptionInstance, disposalItself, disposalInstances);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21
                    (
                     ref _disposed_1_0,
                     ref resolutionCounter_1_21,
                     releaseDisposeAsync_1_22
                    );
            }
        }
        finally
        {
            containerInstanceLock_1_221?.Release();
        }

        // Cleared only on success; after an exception the lock stays, so retries remain
        // serialized.
        _containerInstanceLock_1_221 = null;
        return _containerInstanceFieldTrayIcon_1_220;
    }
    /// <summary>
    /// Returns the single InstanceProxyHandling, built from the app configuration registry and the
    /// app configuration, and registered for disposal with the scope.
    /// </summary>
    private InstanceProxyHandling GetContainerInstanceInstanceProxyHandling_192_0()
    {
        var disposalInstances = new List<object>();
        var disposalItself = new ConcurrentStack<object>();
        
        if(_containerInstanceFieldInstanceProxyHandling_1_222 is not null)
        {
            return _containerInstanceFieldInstanceProxyHandling_1_222;
        }
        
        var containerInstanceLock_1_223 = _containerInstanceLock_1_223;
        containerInstanceLock_1_223?.Wait();

        try
        {
            if(_containerInstanceFieldInstanceProxyHandling_1_222 is not null)
            {
                return _containerInstanceFieldInstanceProxyHandling_1_222;
            }
            
            if (Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Proxy.InstanceProxyHandling\" instance anymore.");
            }

            try
            {
                Interlocked.Increment(ref resolutionCounter_1_21);
                var injectedInstance85 = GetContainerInstanceAppConfigurationRegistry_30_0();
                var injectedInstance86 = GetContainerInstanceAppConfiguration_29_0();
                var instance = new InstanceProxyHandling((DeepL.Models.Configuration.IAppConfigurationRegistry)injectedInstance85, (DeepL.Models.Configuration.IAppConfiguration)injectedInstance86);
                // Registered before the disposed re-check, so it is disposed if disposal has
                // begun, whether through the catch or through the scope.
                disposalItself.Push(instance);
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Proxy.InstanceProxyHandling\" instance anymore.");
                }
                _disposal_1_5.Push(disposalItself);
                
                transientScopeDisposalLock_1_24.Wait();

                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalInstances);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }

                _containerInstanceFieldInstanceProxyHandling_1_222 = instance;
            }
            catch(Exception disposingExceptionInstance)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposingExceptionInstance, disposalItself, disposalInstances);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21
                    (
                     ref _disposed_1_0,
                     ref resolutionCounter_1_21,
                     releaseDisposeAsync_1_22
                    );
            }
        }
        finally
        {
            containerInstanceLock_1_223?.Release();
        }

        _containerInstanceLock_1_223 = null;
        return _containerInstanceFieldInstanceProxyHandling_1_222;
    }
    /// <summary>
    /// Returns the single JsonPersistenceSerializer, built with the shared logger, under the same
    /// double-checked locking as the other getters.
    /// </summary>
    private JsonPersistenceSerializer GetContainerInstanceJsonPersistenceSerializer_196_0()
    {
        var disposalInstances = new List<object>();
        var disposalItself = new ConcurrentStack<object>();
        
        if(_containerInstanceFieldJsonPersistenceSerializer_1_224 is not null)
        {
            return _containerInstanceFieldJsonPersistenceSerializer_1_224;
        }
        
        var containerInstanceLock_1_225 = _containerInstanceLock_1_225;
        containerInstanceLock_1_225?.Wait();

        try
        {
            if(_containerInstanceFieldJsonPersistenceSerializer_1_224 is not null)
            {
                return _containerInstanceFieldJsonPersistenceSerializer_1_224;
            }
            
            if (Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.JsonPersistenceSerializer\" instance anymore.");
            }

            try
            {
                Interlocked.Increment(ref resolutionCounter_1_21);
                var injectedInstance94 = GetContainerInstanceLogger_34_0();
                // The serializer is not pushed onto disposalItself, so the stack registered below
                // stays empty and the scope does not dispose this instance.
                var instance = new JsonPersistenceSerializer((DeepL.Utilities.Logging.ILogger)injectedInstance94);
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.JsonPersistenceSerializer\" instance anymore.");
                }
                _disposal_1_5.Push(disposalItself);
                
                transientScopeDisposalLock_1_24.Wait();

                try
                {
                    transientScopeDisposal_1_23.AddRange(disposalInstances);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }

                // Stored only after every step above succeeded; other getters that need the
                // serializer then get this same instance from the fast path.
                _containerInstanceFieldJsonPersistenceSerializer_1_224 = instance;
            }
            catch(Exception disposingExceptionInstance)
            {
                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, disposingExceptionInstance, disposalItself, disposalInstances);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21
                    (
                     ref _disposed_1_0,
                     ref resolutionCounter_1_21,
                     releaseDisposeAsync_1_22
                    );
            }
        }
        finally
        {
            containerInstanceLock_1_225?.Release();
        }

        // After this, later calls go straight to the fast path at the top of the method and never
        // touch a lock.
        _containerInstanceLock_1_225 = null;
        return _containerInstanceFieldJsonPersistenceSerializer_1_224;
    }
}
