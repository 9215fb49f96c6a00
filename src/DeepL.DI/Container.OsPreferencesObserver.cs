/*
 * Builds and caches one shared instance per container for several services: an OS preferences
 * observer, a feature-introduction usage specification, a contextual popup, a developer options
 * repository, a write-configuration handler and an OIDC view model. Each getter returns the cached
 * field if it is set. Otherwise it takes a per-service lock and checks the field again, refuses to
 * build if the container is disposed, builds the object and its dependencies, registers what was
 * created for disposal, and stores the object in the field. The disposed flag, resolution counter,
 * disposal stack and transient disposal list are shared by every getter and by the factory lambdas
 * handed to constructed objects. A failed build rethrows through the dispose utility and leaves
 * both the field and the lock in place, so a later call can retry.
 */
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Threading;
using DeepL.DI;
using DeepL.ViewModels;
using DeepL.Views;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.MiniDeepL;
using DeepL.Views.Preferences;
using DeepL.Views.Installer;
using DeepL.Models.Cryptography;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.Views.Dialogs;
using DeepL.Utilities.Logging;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Utilities;
using DeepL.Persistence;
using DeepL.Persistence.Option.Entities;
using DeepL.Persistence.Option.Handling;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Configuration;
using DeepL.Models.FeatureGates;
using DeepL.Models.OnboardingWizard;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc;
using DeepL.Utilities.Events;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.FeatureIntroduction;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        
        /// <summary>
        /// Returns the container's single OsPreferencesObserver, built with its parameterless
        /// constructor on first use. Later calls get the same object from the field.
        /// </summary>
        private global::DeepL.Views.Preferences.OsPreferencesObserver GetContainerInstanceOsPreferencesObserver_241_0()
        {
            // Per-call collections. The list gathers transient disposables created during this
            // resolution, and the stack holds objects created for it. On success both go to
            // disposal registration; on failure both go to the exception handler.
            global::System.Collections.Generic.List<object> createdTransientDisposables_241_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> resolveStack_241_0 =  new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // Fast path read outside the lock. Once the field is set, callers return here without
            // touching the lock.
            if(_containerInstanceFieldOsPreferencesObserver_1_280 is not null)
            {
                return _containerInstanceFieldOsPreferencesObserver_1_280;
            }
            // Copying the lock into a local lets the finally release the same object it waited on,
            // even after a successful build sets the field to null. A null lock means creation
            // already finished, and the wait is skipped.
            var containerInstanceLock_1_281 = _containerInstanceLock_1_281;
            containerInstanceLock_1_281?.Wait();
            try
            {
                // Second check inside the lock. A thread that waited while another thread built
                // the instance returns that instance instead of constructing a second one.
                if(_containerInstanceFieldOsPreferencesObserver_1_280 is not null)
                {
                    return _containerInstanceFieldOsPreferencesObserver_1_280;
                }
                 
                // Creation is refused once the container is disposed. A late call throws
                // ObjectDisposedException instead of building an object that would not join the
                // disposal stack.
                if(Disposed_1_2) 
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                        "so it can't create a \"global::DeepL.Views.Preferences.OsPreferencesObserver\" instance anymore.");
                }
                try
                {
                    // The counter tracks resolutions in progress. The finally below decrements it
                    // whether construction succeeds or throws.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    global::DeepL.Views.Preferences.OsPreferencesObserver localInstance280 = new global::DeepL.Views.Preferences.OsPreferencesObserver();
            // The new instance is pushed onto this resolution's stack, so the exception handler
            // receives it if a later step throws.
            resolveStack_241_0.Push(localInstance280);
            // Checked again after construction because disposal may have begun while the object
            // was being built. Throwing here routes the new instance to the exception handler
            // instead of the cache.
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.Views.Preferences.OsPreferencesObserver\" instance anymore.");
            }
            // The whole resolve stack, not just the instance, goes onto the container's disposal
            // stack, so everything created during this resolution is disposed with the container.
            _disposal_1_5.Push(resolveStack_241_0);
            // The transient disposal list is shared by every getter and factory, so additions
            // happen under its own lock. The finally releases that lock even if AddRange throws.
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                 
                transientScopeDisposal_1_23.AddRange(createdTransientDisposables_241_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            // The field is assigned only after disposal registration has completed. If any earlier
            // step throws, the field stays null.
            _containerInstanceFieldOsPreferencesObserver_1_280 = localInstance280;
                }
                catch(global::System.Exception exception)
                {
                    // Any failure, including one thrown by a dependency getter, goes to
                    // DisposeExceptionHandlingSyncOnly_0_19 with this resolution's stack and
                    // transient list, and the exception it returns is thrown. The field stays
                    // null, so the next call tries again.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resolveStack_241_0, createdTransientDisposables_241_0);
                }
                finally
                {
                    // Runs on both success and failure. The counter drops, then
                    // ReleaseDisposeAsync_0_21 receives the disposed state and the counter by
                    // reference, together with releaseDisposeAsync_1_22.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released after the field is set, so threads blocked in Wait wake, find the field
                // filled at the second check and return it.
                containerInstanceLock_1_281?.Release();
            }
            // Reached only when this call stored the instance, because early returns and
            // exceptions leave before this line. Clearing the lock field makes every later caller
            // skip the wait.
            _containerInstanceLock_1_281 = null;
            return _containerInstanceFieldOsPreferencesObserver_1_280;
        }
        
        /// <summary>
        /// Returns the container's shared FeatureIntroductionUsageSpecification. It is built from a
        /// fresh dialog-configuration handler, with three shared services assigned as properties.
        /// </summary>
        private global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionUsageSpecification GetContainerInstanceFeatureIntroductionUsageSpecification_242_0()
        {
            global::System.Collections.Generic.List<object> createdTransientDisposables_242_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> resolveStack_242_0 =  new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // Same double-checked pattern as the other getters, with its own field and its own
            // lock, so it never blocks on the locks of other services.
            if(_containerInstanceFieldFeatureIntroductionUsageSpecification_1_282 is not null)
            {
                return _containerInstanceFieldFeatureIntroductionUsageSpecification_1_282;
            }
            var containerInstanceLock_1_283 = _containerInstanceLock_1_283;
            containerInstanceLock_1_283?.Wait();
            try
            {
                if(_containerInstanceFieldFeatureIntroductionUsageSpecification_1_282 is not null)
                {
                    return _containerInstanceFieldFeatureIntroductionUsageSpecification_1_282;
                }
                 
                if(Disposed_1_2) 
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                        "so it can't create a \"global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionUsageSpecification\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // A new DialogConfigurationConfigurationHandling is created for this object
                    // around the shared options repository from
                    // GetContainerInstanceOptionsRepository_107_0. That handler is not cached on
                    // its own.
                    global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling dialogConfigurationHandling = 
                new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling((global::DeepL.Persistence.IRepository<global::DeepL.Persistence.Option.Entities.Options>)GetContainerInstanceOptionsRepository_107_0());
        // Dependencies are resolved before construction, each from its own cached getter. This
        // call may therefore build and cache other services as a side effect while holding this
        // service's lock.
        global::DeepL.Models.OnboardingWizard.OnboardingWizardConfigurationHandling onboardingWizardConfigurationHandling = 
                GetContainerInstanceOnboardingWizardConfigurationHandling_340_0();
        global::DeepL.Views.Installer.Installer installer = 
                GetContainerInstanceInstaller_80_0();
        global::DeepL.ViewModels.B2B.BlockUsage.B2BFreeUsageAllowedSpecification b2BFreeUsageAllowedSpecification = 
                GetContainerInstanceB2BFreeUsageAllowedSpecification_53_0();
        // The constructor receives only the dialog configuration handling. The other three
        // dependencies are assigned by the object initializer after the constructor has run, so
        // the constructor cannot use them.
        global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionUsageSpecification localInstance282 = 
                new global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionUsageSpecification((global::DeepL.Models.OptionsHandling.IDialogConfigurationHandling )dialogConfigurationHandling)
                    {
                        // The Installer instance fills the first-run checker property and the B2B
                        // free-usage specification fills the app usage specification property,
                        // each cast to the interface that property expects.
                        OnboardingWizardConfigurationHandling = (global::DeepL.Models.OnboardingWizard.IOnboardingWizardConfigurationHandling)onboardingWizardConfigurationHandling,
                        IsFirstRunChecker = (global::DeepL.ViewModels.Installer.IIsFirstRunChecker)installer,
                        B2BAppUsageSpecification = (global::DeepL.ViewModels.B2B.BlockUsage.IB2BAppUsageSpecification)b2BFreeUsageAllowedSpecification
                    }
                ;
            // Re-checked after every dependency was resolved, since any of those getters could
            // have run while disposal began.
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionUsageSpecification\" instance anymore.");
            }
            _disposal_1_5.Push(resolveStack_242_0);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                 
                transientScopeDisposal_1_23.AddRange(createdTransientDisposables_242_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            // Stored only after registration. If any of the four dependency getters threw, control
            // went to the catch and this field is still null.
            _containerInstanceFieldFeatureIntroductionUsageSpecification_1_282 = localInstance282;
                }
                catch(global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resolveStack_242_0, createdTransientDisposables_242_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_283?.Release();
            }
            // Cleared only on the path where this call built the specification, so later callers
            // skip this lock.
            _containerInstanceLock_1_283 = null;
            return _containerInstanceFieldFeatureIntroductionUsageSpecification_1_282;
        }
        
        /// <summary>
        /// Returns the container's shared MiniDeepLContextualPopup. Its only constructor argument
        /// is a factory that produces a MiniDeepLDisplay each time the popup invokes it.
        /// </summary>
        private global::DeepL.Views.MiniDeepL.MiniDeepLContextualPopup GetContainerInstanceMiniDeepLContextualPopup_243_0()
        {
            global::System.Collections.Generic.List<object> createdTransientDisposables_243_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> resolveStack_243_0 =  new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if(_containerInstanceFieldMiniDeepLContextualPopup_1_284 is not null)
            {
                return _containerInstanceFieldMiniDeepLContextualPopup_1_284;
            }
            var containerInstanceLock_1_285 = _containerInstanceLock_1_285;
            containerInstanceLock_1_285?.Wait();
            try
            {
                if(_containerInstanceFieldMiniDeepLContextualPopup_1_284 is not null)
                {
                    return _containerInstanceFieldMiniDeepLContextualPopup_1_284;
                }
                 
                if(Disposed_1_2) 
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                        "so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLContextualPopup\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The lambda captures the container. Each call of displayFactory runs its own
                    // resolution: a fresh stack and transient list, disposed checks before and
                    // after, disposal registration, and its own increment and decrement of the
                    // shared resolution counter.
                    global::DeepL.Views.MiniDeepL.MiniDeepLContextualPopup localInstance284 = 
                 new global::DeepL.Views.MiniDeepL.MiniDeepLContextualPopup(displayFactory: 		() => 	 
            	{
            	// These collections belong to one factory call, so concurrent calls of
            	// displayFactory do not share them.
            	global::System.Collections.Generic.List<object> createdTransientDisposables_388_2 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> resolveStack_388_2 =  new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // The factory can be called long after this getter returned, so it checks the disposed
            // flag itself. Calling it after the container is disposed throws
            // ObjectDisposedException.
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLDisplay\" instance anymore.");
            }
            try
            {
                 
           		global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The lambda keeps no cache of its own. The display comes from
                // CreateMiniDeepLDisplay_388_2 on every call, which records what it creates in the
                // stack and list passed in.
                global::DeepL.Views.MiniDeepL.MiniDeepLDisplay inlinedResult43 = 
                CreateMiniDeepLDisplay_388_2(resolveStack_388_2, createdTransientDisposables_388_2);
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLDisplay\" instance anymore.");
            }
            // Each call's stack joins the container's disposal stack, so whatever a factory call
            // created is disposed together with the container.
            _disposal_1_5.Push(resolveStack_388_2);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                 
                transientScopeDisposal_1_23.AddRange(createdTransientDisposables_388_2);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            return inlinedResult43;
            }
            catch(global::System.Exception exception38)
            {
                // A failure inside the factory is handled the same way as in the getters, using
                // only the stack and list of that one factory call.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception38, resolveStack_388_2, createdTransientDisposables_388_2);
            }
            finally
            {
                
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
                 		});
            // This check covers the popup itself. Display creation through the factory is checked
            // separately inside the lambda on each call.
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLContextualPopup\" instance anymore.");
            }
            _disposal_1_5.Push(resolveStack_243_0);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                 
                transientScopeDisposal_1_23.AddRange(createdTransientDisposables_243_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            // Cached only after the popup's own resolution stack was registered; displays produced
            // later are registered by the factory calls.
            _containerInstanceFieldMiniDeepLContextualPopup_1_284 = localInstance284;
                }
                catch(global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resolveStack_243_0, createdTransientDisposables_243_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_285?.Release();
            }
            _containerInstanceLock_1_285 = null;
            return _containerInstanceFieldMiniDeepLContextualPopup_1_284;
        }
        /// <summary>
        /// Returns the container's shared DeveloperOptionsRepository. It is built from app paths, a
        /// stream-provider factory that takes a string, the JSON serializer and the logger.
        /// </summary>
        private global::DeepL.Persistence.DeveloperOptions.DeveloperOptionsRepository GetContainerInstanceDeveloperOptionsRepository_244_0()
        {
            global::System.Collections.Generic.List<object> createdTransientDisposables_244_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> resolveStack_244_0 =  new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if(_containerInstanceFieldDeveloperOptionsRepository_1_286 is not null)
            {
                return _containerInstanceFieldDeveloperOptionsRepository_1_286;
            }
            var containerInstanceLock_1_287 = _containerInstanceLock_1_287;
            containerInstanceLock_1_287?.Wait();
            try
            {
                if(_containerInstanceFieldDeveloperOptionsRepository_1_286 is not null)
                {
                    return _containerInstanceFieldDeveloperOptionsRepository_1_286;
                }
                 
                if(Disposed_1_2) 
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                        "so it can't create a \"global::DeepL.Persistence.DeveloperOptions.DeveloperOptionsRepository\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // App paths are resolved before the factory lambda is created, and the
                    // serializer and logger after it. All three come from cached getters and are
                    // shared with other services.
                    global::DeepL.ViewModels.App.AppSpecificPaths appSpecificPaths = 
                GetContainerInstanceAppSpecificPaths_87_0();
        // The repository receives a factory rather than a stream provider. Each call passes its
        // string argument to CreateIStreamProvider_258_3 and returns that result, with its own
        // disposed checks, counter bracketing and disposal registration.
        global::System.Func<string, global::DeepL.Persistence.IStreamProvider> localMethod244 = 
         	(string string_342_0) => 
            	{
            	global::System.Collections.Generic.List<object> createdTransientDisposables_258_3 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> resolveStack_258_3 =  new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // Checked on every factory call, so the repository cannot obtain a stream provider
            // once the container is disposed; it gets ObjectDisposedException instead.
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.Persistence.IStreamProvider\" instance anymore.");
            }
            try
            {
                 
           		global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Persistence.IStreamProvider inlinedResult44 = 
                CreateIStreamProvider_258_3(string_342_0, resolveStack_258_3, createdTransientDisposables_258_3);
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.Persistence.IStreamProvider\" instance anymore.");
            }
            // Stream providers created through the factory join the container's disposal stack one
            // resolution at a time, each with its own stack.
            _disposal_1_5.Push(resolveStack_258_3);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                 
                transientScopeDisposal_1_23.AddRange(createdTransientDisposables_258_3);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            return inlinedResult44;
            }
            catch(global::System.Exception exception39)
            {
                // A failure while creating a stream provider is handled with that call's own stack
                // and list and does not touch this getter's collections.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception39, resolveStack_258_3, createdTransientDisposables_258_3);
            }
            finally
            {
                
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
			};
		global::DeepL.Persistence.JsonPersistenceSerializer jsonPersistenceSerializer = 
                GetContainerInstanceJsonPersistenceSerializer_196_0();
        global::DeepL.Utilities.Logging.Logger logger = 
                GetContainerInstanceLogger_34_0();
        // The delegate is passed as is. Stream providers are created only when the repository
        // invokes it.
        global::DeepL.Persistence.DeveloperOptions.DeveloperOptionsRepository localInstance286 = 
                new global::DeepL.Persistence.DeveloperOptions.DeveloperOptionsRepository((global::DeepL.Models.App.IAppSpecificPaths)appSpecificPaths,
                    localMethod244,
                    (global::DeepL.Persistence.ISerializer)jsonPersistenceSerializer,
                    (global::DeepL.Utilities.Logging.ILogger)logger)
                ;
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.Persistence.DeveloperOptions.DeveloperOptionsRepository\" instance anymore.");
            }
            _disposal_1_5.Push(resolveStack_244_0);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                 
                transientScopeDisposal_1_23.AddRange(createdTransientDisposables_244_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            // Cached only after registration; a failure in any of the three getters or in the
            // constructor leaves the field null for a retry.
            _containerInstanceFieldDeveloperOptionsRepository_1_286 = localInstance286;
                }
                catch(global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resolveStack_244_0, createdTransientDisposables_244_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_287?.Release();
            }
            _containerInstanceLock_1_287 = null;
            return _containerInstanceFieldDeveloperOptionsRepository_1_286;
        }
        
        /// <summary>
        /// Returns the container's shared WriteConfigurationHandling, a wrapper over the same
        /// options repository that the dialog-configuration handler above also receives.
        /// </summary>
        private global::DeepL.Persistence.Option.Handling.WriteConfigurationHandling GetContainerInstanceWriteConfigurationHandling_245_0()
        {
            global::System.Collections.Generic.List<object> createdTransientDisposables_245_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> resolveStack_245_0 =  new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if(_containerInstanceFieldWriteConfigurationHandling_1_288 is not null)
            {
                return _containerInstanceFieldWriteConfigurationHandling_1_288;
            }
            var containerInstanceLock_1_289 = _containerInstanceLock_1_289;
            containerInstanceLock_1_289?.Wait();
            try
            {
                if(_containerInstanceFieldWriteConfigurationHandling_1_288 is not null)
                {
                    return _containerInstanceFieldWriteConfigurationHandling_1_288;
                }
                 
                if(Disposed_1_2) 
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                        "so it can't create a \"global::DeepL.Persistence.Option.Handling.WriteConfigurationHandling\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // GetContainerInstanceOptionsRepository_107_0 is called inside this getter's
                    // lock, so the first call here may also build and cache the options
                    // repository.
                    global::DeepL.Persistence.Option.Handling.WriteConfigurationHandling localInstance288 = 
                new global::DeepL.Persistence.Option.Handling.WriteConfigurationHandling((global::DeepL.Persistence.IRepository<global::DeepL.Persistence.Option.Entities.Options>)GetContainerInstanceOptionsRepository_107_0());
            // The disposed check after construction also covers the time spent resolving the
            // options repository.
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.Persistence.Option.Handling.WriteConfigurationHandling\" instance anymore.");
            }
            _disposal_1_5.Push(resolveStack_245_0);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                 
                transientScopeDisposal_1_23.AddRange(createdTransientDisposables_245_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            // Assigned after registration, so a throwing repository getter leaves this field null.
            _containerInstanceFieldWriteConfigurationHandling_1_288 = localInstance288;
                }
                catch(global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resolveStack_245_0, createdTransientDisposables_245_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_289?.Release();
            }
            // Cleared only after a successful build by this call.
            _containerInstanceLock_1_289 = null;
            return _containerInstanceFieldWriteConfigurationHandling_1_288;
        }
        
        /// <summary>
        /// Returns the container's shared OidcViewModel, constructed with thirteen named arguments.
        /// </summary>
        private global::DeepL.ViewModels.Oidc.OidcViewModel GetContainerInstanceOidcViewModel_246_0()
        {
            global::System.Collections.Generic.List<object> createdTransientDisposables_246_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> resolveStack_246_0 =  new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if(_containerInstanceFieldOidcViewModel_1_290 is not null)
            {
                return _containerInstanceFieldOidcViewModel_1_290;
            }
            var containerInstanceLock_1_291 = _containerInstanceLock_1_291;
            containerInstanceLock_1_291?.Wait();
            try
            {
                if(_containerInstanceFieldOidcViewModel_1_290 is not null)
                {
                    return _containerInstanceFieldOidcViewModel_1_290;
                }
                 
                if(Disposed_1_2) 
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                        "so it can't create a \"global::DeepL.ViewModels.Oidc.OidcViewModel\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // HiddenMenuAvailable, MessageBoxButtonInfoFactory and
                    // OidcViewModelStatisticSender are created new for this view model. The
                    // remaining dependencies come from cached getters and are shared.
                    global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable hiddenMenuAvailable = 
                new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable((global::DeepL.Models.App.IAppSpecificPaths)GetContainerInstanceAppSpecificPaths_87_0());
        global::DeepL.Persistence.DeveloperOptions.DeveloperOptions developerOptions = 
                GetContainerInstanceDeveloperOptions_66_0();
        global::DeepL.ViewModels.Oidc.OidcBusyIndicator busyIndicator = 
                GetContainerInstanceOidcBusyIndicator_31_0();
        // Resolving these shared services in turn may build any that do not exist yet, all while
        // this getter holds its lock.
        global::DeepL.Models.Oidc.IdentityManager identityManager = 
                GetContainerInstanceIdentityManager_32_0();
        global::DeepL.Views.Dialogs.DisplayProgressDialog displayProgressDialog = 
                GetContainerInstanceDisplayProgressDialog_345_0();
        global::DeepL.Utilities.Logging.Logger logger = 
                GetContainerInstanceLogger_34_0();
        global::DeepL.Views.Dialogs.DisplayMessageBox displayMessageBox = 
                GetContainerInstanceDisplayMessageBox_133_0();
        // The same texts instance is given to the button info factory and to the view model, so
        // both read texts from one source.
        global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTexts = 
                GetContainerInstanceCurrentTextsViewModel_40_0();
        global::DeepL.ViewModels.Dialogs.Display.IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory = 
                new global::DeepL.ViewModels.Dialogs.Display.MessageBoxButtonInfoFactory((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTexts);
        global::DeepL.Models.Configuration.AppConfigurationRegistry appConfigurationRegistry = 
                GetContainerInstanceAppConfigurationRegistry_30_0();
        global::DeepL.Models.Configuration.AppConfiguration appConfiguration = 
                GetContainerInstanceAppConfiguration_29_0();
        global::DeepL.ViewModels.MainWindow.ManageMainWindow manageMainWindow = 
                GetContainerInstanceManageMainWindow_51_0();
        // The statistic sender wraps the container's EventAggregator as its IEventPublisher.
        global::DeepL.ViewModels.Oidc.IOidcViewModelStatisticSender oidcViewModelStatisticSender = 
                new global::DeepL.ViewModels.Oidc.OidcViewModelStatisticSender((global::DeepL.Utilities.Events.IEventPublisher)GetContainerInstanceEventAggregator_61_0());
        // ManageMainWindow is handed over as the view model's IDisplayMainWindow, and the
        // developer options as IReadDeveloperOptions. The empty object initializer sets nothing.
        global::DeepL.ViewModels.Oidc.OidcViewModel localInstance290 = 
                new global::DeepL.ViewModels.Oidc.OidcViewModel(hiddenMenuAvailable: (global::DeepL.ViewModels.HiddenMenu.Display.IHiddenMenuAvailable)hiddenMenuAvailable,
                    readDeveloperOptions: (global::DeepL.Models.OptionsHandling.IReadDeveloperOptions)developerOptions,
                    oidcBusyIndicator: (global::DeepL.ViewModels.Oidc.IOidcBusyIndicator)busyIndicator,
                    identityManager: (global::DeepL.Models.Oidc.Api.IIdentityManager)identityManager,
                    displayProgressDialog: (global::DeepL.ViewModels.Dialogs.Display.IDisplayProgressDialog)displayProgressDialog,
                    logger: (global::DeepL.Utilities.Logging.ILogger)logger,
                    displayMessageBox: (global::DeepL.ViewModels.Dialogs.Display.IDisplayMessageBox)displayMessageBox,
                    messageBoxButtonInfoFactory: messageBoxButtonInfoFactory,
                    currentTextsViewModel: (global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTexts,
                    appConfigurationRegistry: (global::DeepL.Models.Configuration.IAppConfigurationRegistry)appConfigurationRegistry,
                    appConfiguration: (global::DeepL.Models.Configuration.IAppConfiguration)appConfiguration,
                    displayMainWindow: (global::DeepL.ViewModels.MainWindow.Display.IDisplayMainWindow)manageMainWindow,
                    statisticSender: oidcViewModelStatisticSender)
                {}
                ;
            // Re-checked after all thirteen dependencies were resolved, before the view model
            // joins the disposal stack or the cache.
            if(Disposed_1_2) 
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, " + 
                    "so it can't create a \"global::DeepL.ViewModels.Oidc.OidcViewModel\" instance anymore.");
            }
            _disposal_1_5.Push(resolveStack_246_0);
            transientScopeDisposalLock_1_24.Wait();
            try
            {
                 
                transientScopeDisposal_1_23.AddRange(createdTransientDisposables_246_0);
            }
            finally
            {
                transientScopeDisposalLock_1_24.Release();
            }
            // Stored after registration. If any dependency getter or the constructor threw, the
            // field stays null and the next call rebuilds from the start.
            _containerInstanceFieldOidcViewModel_1_290 = localInstance290;
                }
                catch(global::System.Exception exception)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, resolveStack_246_0, createdTransientDisposables_246_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_291?.Release();
            }
            // Cleared only on this successful path, so later calls return from the fast path
            // without the lock.
            _containerInstanceLock_1_291 = null;
            return _containerInstanceFieldOidcViewModel_1_290;
        }
    }
}
