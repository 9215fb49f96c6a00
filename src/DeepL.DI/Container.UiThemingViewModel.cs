/*
 * Lazily creates and caches one shared instance each of a theming view model, a
 * feature-introduction display trigger, a point transformer, a reserved-shortcuts model and a
 * write-route configuration, as part of a larger container class. Each getter follows the same
 * path: an unlocked read of its cache field, then its own lock and a second read, a disposed
 * check, and resolution of dependencies through sibling getters. After building, it makes a second
 * disposed check, registers with the container's disposal collections, and only then stores the
 * instance in the cache field. A shared resolution counter is raised for the duration of each
 * build and handed, with the disposed flag, to the dispose utility afterwards. Failures during a
 * build go through the utility's exception handler together with the objects collected so far, and
 * the cache stays empty so a later call rebuilds.
 */
using System.Collections.Concurrent;
using System.Threading;
using MrMeeseeks.DIE;


#pragma warning disable 219, 162



namespace DeepL.DI
{
    internal sealed partial class Container : global::System.IAsyncDisposable, global::System.IDisposable, global::MrMeeseeks.DIE.IDisposableRange_0_9, global::DeepL.DI.Container.ITransientScope_1_27
    {
        /// <summary>
        /// Returns the single cached UiThemingViewModel, building it on first use from seven
        /// dependencies obtained through other getters. Concurrent first callers block on this
        /// getter's own lock, so only one of them builds; the others return the instance it stored.
        /// </summary>
        private global::DeepL.ViewModels.Theming.UiThemingViewModel GetContainerInstanceUiThemingViewModel_139_0()
        {
            // Holds objects for the shared transient-scope disposal list; its contents are
            // appended to transientScopeDisposal_1_23 after a successful build, or handed to the
            // exception handler on failure. Both collections are allocated before the fast-path
            // check, so calls that just return the cached instance allocate them too.
            global::System.Collections.Generic.List<object> newTransientDisposalInstances_139_0 = new ();
            // Holds objects this build hands over for container disposal; the whole stack is
            // pushed onto _disposal_1_5 as a single entry rather than item by item.
            global::System.Collections.Concurrent.ConcurrentStack<object> newDisposedObjects_139_0 = new ();
            // Fast path without locking: none of these getters ever clears the cache field, so a
            // non-null read is the final instance.
            if(_containerInstanceFieldUiThemingViewModel_1_186 is { } instance)
            {
                return instance;
            }
            // The lock field is copied to a local because it is set to null after the first
            // successful build. Wait and Release must act on the same object even if another
            // thread nulls the field in between. A null local means the instance was already
            // stored, so the recheck below returns it without locking.
            var containerInstanceLock_1_187 = _containerInstanceLock_1_187;
            containerInstanceLock_1_187?.Wait();
            try
            {
                // Second check under the lock: a thread that waited while another built the
                // instance returns that instance here instead of building a duplicate.
                if(_containerInstanceFieldUiThemingViewModel_1_186 is { } instance_ContainerDisposedCheck)
                {
                    return instance_ContainerDisposedCheck;
                }
                // Refuses to build once the container is disposed. This throw sits outside the
                // inner try, so it reaches the caller directly without passing through the dispose
                // exception handler. The outer finally still releases the lock.
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Theming.UiThemingViewModel\" instance anymore.");
                }
                try
                {
                    // Counts builds in progress; the matching decrement sits in the finally, so
                    // the count returns to its prior value whether the build succeeds or throws.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // global::DeepL.Views.Ui.Themes.UiThemeApplier
                    global::DeepL.Views.Ui.Themes.UiThemeApplier resolveValue_140_5 = GetContainerInstanceUiThemeApplier_240_0();
                    // global::DeepL.Utilities.Registry.RegistryManager
                    global::DeepL.Utilities.Registry.RegistryManager resolveValue_141_5 = GetContainerInstanceRegistryManager_208_0();
                    // global::DeepL.Views.Preferences.OsPreferencesObserver
                    global::DeepL.Views.Preferences.OsPreferencesObserver resolveValue_142_5 = GetContainerInstanceOsPreferencesObserver_241_0();
                    // global::DeepL.Persistence.Option.Handling.InstancePreferencesHandling
                    global::DeepL.Persistence.Option.Handling.InstancePreferencesHandling resolveValue_143_5 = GetContainerInstanceInstancePreferencesHandling_41_0();
                    // global::DeepL.Models.Configuration.AppConfiguration
                    global::DeepL.Models.Configuration.AppConfiguration resolveValue_144_5 = GetContainerInstanceAppConfiguration_29_0();
                    // global::DeepL.Models.Configuration.AppConfigurationRegistry
                    global::DeepL.Models.Configuration.AppConfigurationRegistry resolveValue_150_5 = GetContainerInstanceAppConfigurationRegistry_30_0();
                    // global::DeepL.Utilities.Logging.Logger
                    global::DeepL.Utilities.Logging.Logger resolveValue_151_5 = GetContainerInstanceLogger_34_0();
                    // Constructor arguments follow the resolution order above: theme applier,
                    // registry manager, OS preferences observer, instance preferences handling,
                    // app configuration, configuration registry, logger.
                    global::DeepL.ViewModels.Theming.UiThemingViewModel returnValue_139_5 = new (resolveValue_140_5, resolveValue_141_5, resolveValue_142_5, resolveValue_143_5, resolveValue_144_5, resolveValue_150_5, resolveValue_151_5);
                    // Records the new view model for container disposal before the post-build
                    // disposed check, so if that check throws, the handler receives it in
                    // newDisposedObjects_139_0. Of the getters here, this is the only one that
                    // pushes its product onto its stack.
                    newDisposedObjects_139_0.Push(returnValue_139_5);
                    // The second disposed check catches disposal that began while dependencies
                    // were being resolved. Throwing here sends the build through the catch below
                    // instead of caching it.
                    if(Disposed_1_2)
                    {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Theming.UiThemingViewModel\" instance anymore.");
                    }
                // Registration happens before the instance is stored in the cache field, so no
                // fast-path reader can obtain an instance whose disposal entry has not been
                // recorded.
                _disposal_1_5.Push(newDisposedObjects_139_0);
                // transientScopeDisposal_1_23 is shared by all getters, so a separate lock
                // serializes AddRange regardless of which per-instance lock the caller holds.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newTransientDisposalInstances_139_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                    // Storing last means the field is set only after every earlier step succeeded;
                    // on any exception it stays null and the next call repeats the whole build.
                    _containerInstanceFieldUiThemingViewModel_1_186 = returnValue_139_5;
                }
                catch(global::System.Exception e_139_5)
                {
                    // The handler receives this container, the original exception and both
                    // collections built so far; whatever exception it returns is what the caller
                    // sees.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_139_5, newDisposedObjects_139_0, newTransientDisposalInstances_139_0);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs after every attempt, successful or failed, and receives the disposed
                    // flag, the just-decremented counter and releaseDisposeAsync_1_22 by
                    // reference.
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Null-conditional because the local is null when the instance already existed
                // before this call; Wait was skipped in that case too.
                containerInstanceLock_1_187?.Release();
            }
            // Dropping the lock after a successful build lets later callers skip locking entirely.
            // This step is not reached when the build throws, so the lock stays in place for a
            // retry. The early returns inside the try also skip it.
            _containerInstanceLock_1_187 = null;
            // Read after the lock is released; the field was set in the try, so it cannot be null
            // here.
            return _containerInstanceFieldUiThemingViewModel_1_186;
        }

        /// <summary>
        /// Same lazy, locked build as the theming view model, except that the trigger comes from a
        /// parameterless constructor and gets its two dependencies through an object initializer.
        /// </summary>
        private global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionDisplayTrigger GetContainerInstanceFeatureIntroductionDisplayTrigger_140_0()
        {
            global::System.Collections.Generic.List<object> newTransientDisposalInstances_140_0 = new ();
            global::System.Collections.Concurrent.ConcurrentStack<object> newDisposedObjects_140_0 = new ();
            if(_containerInstanceFieldFeatureIntroductionDisplayTrigger_1_188 is { } instance)
            {
                return instance;
            }
            var containerInstanceLock_1_189 = _containerInstanceLock_1_189;
            containerInstanceLock_1_189?.Wait();
            try
            {
                if(_containerInstanceFieldFeatureIntroductionDisplayTrigger_1_188 is { } instance_ContainerDisposedCheck)
                {
                    return instance_ContainerDisposedCheck;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionDisplayTrigger\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionUsageSpecification
                    ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionUsageSpecification resolveValue_141_5 = GetContainerInstanceFeatureIntroductionUsageSpecification_242_0();
                    // global::DeepL.Views.FeatureIntroduction.Assistant.DisplayAssistantFeatureIntroduction
                    Views.FeatureIntroduction.Assistant.DisplayAssistantFeatureIntroduction resolveValue_142_5 = GetContainerInstanceDisplayAssistantFeatureIntroduction_212_0();
                    // The object initializer runs the parameterless constructor first, so the
                    // constructor cannot see either dependency; both properties are assigned
                    // before the instance leaves this method.
                    global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionDisplayTrigger returnValue_140_5 = new ()
                    {
                        FeatureIntroductionUsageSpecification = resolveValue_141_5,
                        DisplayAssistantFeatureIntroduction = resolveValue_142_5
                    };
                    // Unlike the theming view model, the trigger is not pushed onto
                    // newDisposedObjects_140_0 before this check. The stack registered below, and
                    // the one given to the handler on failure, therefore carry nothing from this
                    // build.
                    if(Disposed_1_2)
                    {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeatureIntroduction.Assistant.FeatureIntroductionDisplayTrigger\" instance anymore.");
                    }
                // One entry is pushed per successful build, whatever the stack holds.
                _disposal_1_5.Push(newDisposedObjects_140_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newTransientDisposalInstances_140_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                    // Cached only after disposal registration, keeping the store-last order shared
                    // by every getter here.
                    _containerInstanceFieldFeatureIntroductionDisplayTrigger_1_188 = returnValue_140_5;
                }
                catch(global::System.Exception e_140_5)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_140_5, newDisposedObjects_140_0, newTransientDisposalInstances_140_0);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_189?.Release();
            }
            // The lock is discarded only on the success path; from then on, fast-path readers
            // never touch it.
            _containerInstanceLock_1_189 = null;
            return _containerInstanceFieldFeatureIntroductionDisplayTrigger_1_188;
        }

        /// <summary>
        /// Builds the single PointTransformer from the current active window and the logger, with
        /// the same double-checked locking and disposal bookkeeping as the getters above.
        /// </summary>
        private global::DeepL.Views.Helper.PointTransformer GetContainerInstancePointTransformer_141_0()
        {
            global::System.Collections.Generic.List<object> newTransientDisposalInstances_141_0 = new ();
            global::System.Collections.Concurrent.ConcurrentStack<object> newDisposedObjects_141_0 = new ();
            if(_containerInstanceFieldPointTransformer_1_190 is { } instance)
            {
                return instance;
            }
            // Each getter owns a distinct lock field, so building a PointTransformer blocks only
            // concurrent first callers of this getter, not callers of the others.
            var containerInstanceLock_1_191 = _containerInstanceLock_1_191;
            containerInstanceLock_1_191?.Wait();
            try
            {
                if(_containerInstanceFieldPointTransformer_1_190 is { } instance_ContainerDisposedCheck)
                {
                    return instance_ContainerDisposedCheck;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Helper.PointTransformer\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // global::DeepL.Views.MainWindow.CurrentActiveWindow
                    Views.MainWindow.CurrentActiveWindow resolveValue_142_5 = GetContainerInstanceCurrentActiveWindow_121_0();
                    // global::DeepL.Utilities.Logging.Logger
                    global::DeepL.Utilities.Logging.Logger resolveValue_143_5 = GetContainerInstanceLogger_34_0();
                    // Window first, logger second; both come from getters called while this
                    // getter's lock is held.
                    global::DeepL.Views.Helper.PointTransformer returnValue_141_5 = new (resolveValue_142_5, resolveValue_143_5);
                    if(Disposed_1_2)
                    {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Helper.PointTransformer\" instance anymore.");
                    }
                _disposal_1_5.Push(newDisposedObjects_141_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newTransientDisposalInstances_141_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                    _containerInstanceFieldPointTransformer_1_190 = returnValue_141_5;
                }
                catch(global::System.Exception e_141_5)
                {
                    // Same failure route as the other getters: the stack and list here are passed
                    // along with the exception.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_141_5, newDisposedObjects_141_0, newTransientDisposalInstances_141_0);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_191?.Release();
            }
            _containerInstanceLock_1_191 = null;
            return _containerInstanceFieldPointTransformer_1_190;
        }

        /// <summary>
        /// Returns the cached ReservedShortcuts, which has no dependencies; the locking and
        /// disposal steps still run, so concurrent first calls build it only once.
        /// </summary>
        private global::DeepL.Models.Shortcuts.ReservedShortcuts GetContainerInstanceReservedShortcuts_142_0()
        {
            global::System.Collections.Generic.List<object> newTransientDisposalInstances_142_0 = new ();
            global::System.Collections.Concurrent.ConcurrentStack<object> newDisposedObjects_142_0 = new ();
            if(_containerInstanceFieldReservedShortcuts_1_192 is { } instance)
            {
                return instance;
            }
            var containerInstanceLock_1_193 = _containerInstanceLock_1_193;
            containerInstanceLock_1_193?.Wait();
            try
            {
                if(_containerInstanceFieldReservedShortcuts_1_192 is { } instance_ContainerDisposedCheck)
                {
                    return instance_ContainerDisposedCheck;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Shortcuts.ReservedShortcuts\" instance anymore.");
                }
                try
                {
                    // The counter is raised even though this build only runs a parameterless
                    // constructor, so every build is counted the same way.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // global::DeepL.Models.Shortcuts.ReservedShortcuts
                    global::DeepL.Models.Shortcuts.ReservedShortcuts returnValue_143_5 = new ();
                    if(Disposed_1_2)
                    {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Shortcuts.ReservedShortcuts\" instance anymore.");
                    }
                _disposal_1_5.Push(newDisposedObjects_142_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newTransientDisposalInstances_142_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                    // Stored after registration, like the other cached instances.
                    _containerInstanceFieldReservedShortcuts_1_192 = returnValue_143_5;
                }
                catch(global::System.Exception e_142_5)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_142_5, newDisposedObjects_142_0, newTransientDisposalInstances_142_0);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_193?.Release();
            }
            _containerInstanceLock_1_193 = null;
            return _containerInstanceFieldReservedShortcuts_1_192;
        }

        /// <summary>
        /// Returns the cached WriteRouteConfiguration, whose eight constructor arguments mix
        /// instances from other getters, a settings object produced by a factory, and two objects
        /// created directly here.
        /// </summary>
        private global::DeepL.ViewModels.Routing.WriteRouteConfiguration GetContainerInstanceWriteRouteConfiguration_145_0()
        {
            global::System.Collections.Generic.List<object> newTransientDisposalInstances_145_0 = new ();
            global::System.Collections.Concurrent.ConcurrentStack<object> newDisposedObjects_145_0 = new ();
            if(_containerInstanceFieldWriteRouteConfiguration_1_194 is { } instance)
            {
                return instance;
            }
            var containerInstanceLock_1_195 = _containerInstanceLock_1_195;
            containerInstanceLock_1_195?.Wait();
            try
            {
                if(_containerInstanceFieldWriteRouteConfiguration_1_194 is { } instance_ContainerDisposedCheck)
                {
                    return instance_ContainerDisposedCheck;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.WriteRouteConfiguration\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // global::DeepL.ViewModels.Settings.GetSettings
                    ViewModels.Settings.GetSettings resolveValue_147_5 = GetContainerInstanceGetSettings_165_0();
                    // global::DeepL.ViewModels.Settings.ISettings
                    global::DeepL.ViewModels.Settings.ISettings resolveValue_148_5 = DIE_Factory_ISettings(resolveValue_147_5);
                    // global::DeepL.Views.Localization.CurrentCultureInfo
                    global::DeepL.Views.Localization.CurrentCultureInfo resolveValue_149_5 = GetContainerInstanceCurrentCultureInfo_39_0();
                    // Created directly rather than through a getter, so it is neither cached nor
                    // pushed for disposal by this method. Only the enclosing
                    // WriteRouteConfiguration holds it, and because that is built once per
                    // successful build, so is this.
                    global::DeepL.Models.Localization.ICultureParameterWorkaround resolveValue_150_5 = new global::DeepL.Models.Localization.CultureParameterWorkaround();
                    // global::DeepL.ViewModels.Routing.BaseRouteConfiguration
                    global::DeepL.ViewModels.Routing.BaseRouteConfiguration resolveValue_157_5 = GetContainerInstanceBaseRouteConfiguration_237_0();
                    // global::DeepL.ViewModels.Routing.ServerInformation
                    global::DeepL.ViewModels.Routing.ServerInformation resolveValue_158_5 = GetContainerInstanceServerInformation_33_0();
                    // HiddenMenuAvailable is also created inline, but its AppSpecificPaths
                    // argument comes from a getter, so that value is resolved before this
                    // constructor runs.
                    global::DeepL.ViewModels.HiddenMenu.Display.IHiddenMenuAvailable resolveValue_159_5 = new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0());
                    // global::DeepL.Utilities.Logging.Logger
                    global::DeepL.Utilities.Logging.Logger resolveValue_160_5 = GetContainerInstanceLogger_34_0();
                    // global::DeepL.ViewModels.App.AppInfo
                    ViewModels.App.AppInfo resolveValue_161_5 = GetContainerInstanceAppInfo_45_0();
                    // Argument order: factory-made settings, culture info, culture workaround,
                    // base route configuration, server information, hidden-menu availability,
                    // logger, app info. The GetSettings object itself reaches only the factory,
                    // not this constructor.
                    global::DeepL.ViewModels.Routing.WriteRouteConfiguration returnValue_145_5 = new (resolveValue_148_5, resolveValue_149_5, resolveValue_150_5, resolveValue_157_5, resolveValue_158_5, resolveValue_159_5, resolveValue_160_5, resolveValue_161_5);
                    if(Disposed_1_2)
                    {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.WriteRouteConfiguration\" instance anymore.");
                    }
                _disposal_1_5.Push(newDisposedObjects_145_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(newTransientDisposalInstances_145_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                    _containerInstanceFieldWriteRouteConfiguration_1_194 = returnValue_145_5;
                }
                catch(global::System.Exception e_145_5)
                {
                    // Nothing was added to either collection during this build, so the two inline
                    // objects created above are not among those handed to the handler.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_145_5, newDisposedObjects_145_0, newTransientDisposalInstances_145_0);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_195?.Release();
            }
            // Cleared only after success, so a failed build keeps the lock for the next attempt.
            _containerInstanceLock_1_195 = null;
            return _containerInstanceFieldWriteRouteConfiguration_1_194;
        }
    }
}
