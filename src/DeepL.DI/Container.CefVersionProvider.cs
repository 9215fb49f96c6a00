/*
 * Lazily builds and caches one container-wide instance each of a CEF version provider, the A/B
 * flag system, three app-configuration storages and a local proxy configuration storage. Every
 * getter uses the same double-checked pattern: an unlocked read of its cache field, then a wait on
 * that getter's own lock, a second read, a disposed check before and after construction,
 * registration of the per-call disposal collections, and only then the write to the cache field.
 * All getters share the disposed flag, the resolution counter, the `_disposal_1_5` stack and the
 * transient disposal list guarded by `transientScopeDisposalLock_1_24`. After the first successful
 * build the getter's lock field is set to null, so later callers skip locking entirely.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System;
namespace DeepL.DI;
#nullable enable
internal sealed partial class Container
{
    /// <summary>
    /// Returns the single cached CefVersionProvider, creating it with its parameterless constructor
    /// on the first successful call; a failed or disposed attempt leaves the cache empty, so the
    /// next call tries again under the same lock.
    /// </summary>
    private DeepL.Views.Browser.CefVersionProvider GetContainerInstanceCefVersionProvider_351_0()
    {
        // Per-call collections handed to disposal bookkeeping; each call gets its own pair, so
        // concurrent or nested resolutions never mix their records.
        List<object> createdTransientTargets = new List<object>();
        ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
        // Fast path with no lock: once the field is set it is never reset here, so a non-null
        // value can be returned straight away.
        if(_containerInstanceFieldCefVersionProvider_1_356 != null)
        {
            return _containerInstanceFieldCefVersionProvider_1_356;
        }
        // The lock is read into a local because the field may be set to null by another thread
        // that finishes the build; waiting and releasing on the same local keeps the pair matched.
        var containerInstanceLock_1_357 = _containerInstanceLock_1_357;
        // A null lock means a build has already completed, so there is nothing to wait for and the
        // cache check below returns the stored instance.
        containerInstanceLock_1_357?.Wait();
        try
        {
            // Second check under the lock: a thread that was waiting while another built the
            // instance returns that instance instead of building a second one.
            if(_containerInstanceFieldCefVersionProvider_1_356 != null)
            {
                return _containerInstanceFieldCefVersionProvider_1_356;
            }
            // Refuses to start a build on a container whose disposal has already been flagged.
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.CefVersionProvider\" instance anymore.");
            }
            try
            {
                // Marks a resolution in progress; the matching decrement is in the finally block
                // so the count stays balanced whether construction succeeds or throws.
                _ = Interlocked.Increment(ref resolutionCounter_1_21);
                var cefVersionProvider = new DeepL.Views.Browser.CefVersionProvider();
                // Checked again after construction because disposal may have started on another
                // thread while the constructor ran; the exception then goes through the catch
                // below and the instance is never cached.
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.CefVersionProvider\" instance anymore.");
                }
                // The per-call collection is pushed onto the shared disposal stack, so each
                // successful resolution adds one entry there.
                _disposal_1_5.Push(createdInstances);
                // The transient list is a plain List, so appends from concurrent resolutions are
                // serialized through this lock and the release sits in a finally so a throw cannot
                // leave it held.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                }
                finally
                {
                    _ = transientScopeDisposalLock_1_24.Release();
                }
                // The cache field is written only after all registration succeeded, so the
                // unlocked fast path can never hand out an instance whose disposal bookkeeping is
                // incomplete.
                _containerInstanceFieldCefVersionProvider_1_356 = cefVersionProvider;
            }
            catch(Exception exception)
            {
                // Catches everything, including the ObjectDisposedException from the
                // post-construction check, passes this container, the exception and both per-call
                // collections to DisposeExceptionHandlingSyncOnly_0_19, and throws the exception
                // it returns.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
            }
            finally
            {
                // Decrement happens before ReleaseDisposeAsync_0_21 so that call sees the counter
                // without this resolution; for example, a lone resolution moves it from 1 back to
                // 0 first.
                _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Released in a finally so a throwing build never leaves later callers blocked on this
            // lock.
            containerInstanceLock_1_357?.Release();
        }
        // Reached only when the build succeeded or the instance was already stored, because the
        // early return and the throw both leave before this point; after it every call takes the
        // fast path.
        _containerInstanceLock_1_357 = null;
        return _containerInstanceFieldCefVersionProvider_1_356;
    }
}
#nullable disable
#nullable enable
internal sealed partial class Container
{
    /// <summary>
    /// Returns the cached AbFlagSystem, resolving its shared dependencies eagerly and wrapping the
    /// optional ones in Lazy instances or a factory delegate so their construction happens only
    /// when they are used.
    /// </summary>
    private DeepL.Models.ABExperimentation.AbFlagSystem GetContainerInstanceAbFlagSystem_357_0()
    {
        List<object> createdTransientTargets = new List<object>();
        ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
        if(_containerInstanceFieldAbFlagSystem_1_358 != null)
        {
            return _containerInstanceFieldAbFlagSystem_1_358;
        }
        var containerInstanceLock_1_359 = _containerInstanceLock_1_359;
        containerInstanceLock_1_359?.Wait();
        try
        {
            if(_containerInstanceFieldAbFlagSystem_1_358 != null)
            {
                return _containerInstanceFieldAbFlagSystem_1_358;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystem\" instance anymore.");
            }
            try
            {
                _ = Interlocked.Increment(ref resolutionCounter_1_21);
                // Both dependencies come from their own container-wide getters, each with its own
                // lock, so they are shared instances rather than copies owned by this flag system.
                var abManageExperiments = GetContainerInstanceAbManageExperiments_163_0();
                var uiTestManager = GetContainerInstanceUiTestManager_97_0();
                // The factory runs only on the first read of Value, each time with its own
                // resolution counting, disposed checks and disposal collections separate from the
                // enclosing build. With the default Lazy mode the factory runs at most once and an
                // exception it throws is cached and rethrown on later reads.
                var abFlagSystemOverwriteContainerLazy = new Lazy<DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer>(() =>
                {
                    List<object> createdTransientTargets = new List<object>();
                    ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
                    // This check runs when Value is first read, which can be long after
                    // AbFlagSystem was built, so reading it after disposal throws
                    // ObjectDisposedException rather than building a new object.
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
                    }
                    try
                    {
                        _ = Interlocked.Increment(ref resolutionCounter_1_21);
                        // The per-call collections are passed in so whatever
                        // CreateAbFlagSystemOverwriteContainer_460_2 records is registered with
                        // the disposal stack and transient list below.
                        var uiTestAbFlagSystemOverwriteContainer = CreateAbFlagSystemOverwriteContainer_460_2(createdInstances, createdTransientTargets);
                        if(Disposed_1_2)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
                        }
                        _disposal_1_5.Push(createdInstances);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                        }
                        finally
                        {
                            _ = transientScopeDisposalLock_1_24.Release();
                        }
                        return uiTestAbFlagSystemOverwriteContainer;
                    }
                    catch(Exception exception)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
                    }
                    finally
                    {
                        _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // Same pattern as the lazy above, for the UI-test override container; if it is
                // evaluated while the outer build is still running, the counter goes from 1 to 2
                // and back to 1 when it finishes.
                var uiTestAbFlagSystemOverrideContainerLazy = new Lazy<DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer>(() =>
                {
                    List<object> createdTransientTargets = new List<object>();
                    ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
                    }
                    try
                    {
                        _ = Interlocked.Increment(ref resolutionCounter_1_21);
                        var uiTestAbFlagSystemOverrideContainer = CreateUiTestAbFlagSystemOverrideContainer_461_2(createdInstances, createdTransientTargets);
                        if(Disposed_1_2)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
                        }
                        _disposal_1_5.Push(createdInstances);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                        }
                        finally
                        {
                            _ = transientScopeDisposalLock_1_24.Release();
                        }
                        return uiTestAbFlagSystemOverrideContainer;
                    }
                    catch(Exception exception)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
                    }
                    finally
                    {
                        _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // The UiTestManager and both lazies are handed over unevaluated; these lazies are
                // not passed anywhere else, so any whose Value this factory never reads is never
                // built.
                var iAbFlagSystemOverwriteContainer = DIE_Factory_IAbFlagSystemOverwriteContainer(uiTestManager, abFlagSystemOverwriteContainerLazy, uiTestAbFlagSystemOverrideContainerLazy);
                // The chooser list is wrapped in a Lazy so CreateIReadOnlyList_105_2 runs on first
                // use of Value, not while AbFlagSystem is being constructed.
                var iAbManageChoosers = new DeepL.Models.ABExperimentation.AbManageChoosers(new Lazy<IReadOnlyList<DeepL.Models.ABExperimentation.IAbExperimentationChooser>>(() =>
                {
                    List<object> createdTransientTargets = new List<object>();
                    ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>\" instance anymore.");
                    }
                    try
                    {
                        _ = Interlocked.Increment(ref resolutionCounter_1_21);
                        var iReadOnlyList = CreateIReadOnlyList_105_2(createdInstances, createdTransientTargets);
                        if(Disposed_1_2)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>\" instance anymore.");
                        }
                        _disposal_1_5.Push(createdInstances);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                        }
                        finally
                        {
                            _ = transientScopeDisposalLock_1_24.Release();
                        }
                        return iReadOnlyList;
                    }
                    catch(Exception exception)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
                    }
                    finally
                    {
                        _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }));
                // Unlike the lazies, this delegate caches nothing: every invocation runs a
                // complete resolution and returns a new result.
                var func = new Func<DeepL.Utilities.ABExperimentation.AbVariant, DeepL.Models.ABExperimentation.AbVariantChoiceReason, DeepL.Models.ABExperimentation.IAbReasonedVariantChoice>((abVariant_459_0, abVariantChoiceReason_459_1) =>
                {
                    List<object> createdTransientTargets = new List<object>();
                    ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.IAbReasonedVariantChoice\" instance anymore.");
                    }
                    try
                    {
                        _ = Interlocked.Increment(ref resolutionCounter_1_21);
                        // The variant and choice reason supplied by the caller are passed through
                        // alongside this invocation's own disposal collections.
                        var iAbReasonedVariantChoice = CreateIAbReasonedVariantChoice_519_4(abVariant_459_0, abVariantChoiceReason_459_1, createdInstances, createdTransientTargets);
                        if(Disposed_1_2)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.IAbReasonedVariantChoice\" instance anymore.");
                        }
                        // Each invocation pushes another collection onto the disposal stack;
                        // calling the delegate three times adds three entries.
                        _disposal_1_5.Push(createdInstances);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                        }
                        finally
                        {
                            _ = transientScopeDisposalLock_1_24.Release();
                        }
                        return iAbReasonedVariantChoice;
                    }
                    catch(Exception exception)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
                    }
                    finally
                    {
                        _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // All four arguments exist at this point, but only the two eagerly resolved ones
                // have been built; the lazies and the delegate are still unevaluated.
                var abFlagSystem = new DeepL.Models.ABExperimentation.AbFlagSystem(abManageExperiments, iAbFlagSystemOverwriteContainer, iAbManageChoosers, func);
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystem\" instance anymore.");
                }
                _disposal_1_5.Push(createdInstances);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                }
                finally
                {
                    _ = transientScopeDisposalLock_1_24.Release();
                }
                // Published only after the flag system's own collections are registered; work done
                // later by the lazies or the delegate registers separately when it runs.
                _containerInstanceFieldAbFlagSystem_1_358 = abFlagSystem;
            }
            catch(Exception exception)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
            }
            finally
            {
                _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_359?.Release();
        }
        // The lock field is cleared after a successful build, so later calls skip waiting and read
        // the cached value.
        _containerInstanceLock_1_359 = null;
        return _containerInstanceFieldAbFlagSystem_1_358;
    }
}
#nullable disable
#nullable enable
internal sealed partial class Container
{
    /// <summary>
    /// Returns the cached EnvironmentAppConfigurationStorage, built around an
    /// EnvironmentVariableManager that is created here rather than resolved from the container.
    /// </summary>
    private DeepL.Models.Configuration.EnvironmentAppConfigurationStorage GetContainerInstanceEnvironmentAppConfigurationStorage_358_0()
    {
        List<object> createdTransientTargets = new List<object>();
        ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
        if(_containerInstanceFieldEnvironmentAppConfigurationStorage_1_360 != null)
        {
            return _containerInstanceFieldEnvironmentAppConfigurationStorage_1_360;
        }
        var containerInstanceLock_1_361 = _containerInstanceLock_1_361;
        containerInstanceLock_1_361?.Wait();
        try
        {
            if(_containerInstanceFieldEnvironmentAppConfigurationStorage_1_360 != null)
            {
                return _containerInstanceFieldEnvironmentAppConfigurationStorage_1_360;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.EnvironmentAppConfigurationStorage\" instance anymore.");
            }
            try
            {
                _ = Interlocked.Increment(ref resolutionCounter_1_21);
                // The manager is constructed inline with the shared Logger; since the storage is
                // cached, only one such manager is created per container unless a build fails and
                // is retried.
                var environmentAppConfigurationStorage = new DeepL.Models.Configuration.EnvironmentAppConfigurationStorage(new DeepL.Utilities.Environment.EnvironmentVariableManager(GetContainerInstanceLogger_34_0()));
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.EnvironmentAppConfigurationStorage\" instance anymore.");
                }
                _disposal_1_5.Push(createdInstances);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                }
                finally
                {
                    _ = transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldEnvironmentAppConfigurationStorage_1_360 = environmentAppConfigurationStorage;
            }
            catch(Exception exception)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
            }
            finally
            {
                _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_361?.Release();
        }
        _containerInstanceLock_1_361 = null;
        return _containerInstanceFieldEnvironmentAppConfigurationStorage_1_360;
    }
}
#nullable disable
#nullable enable
internal sealed partial class Container
{
    /// <summary>
    /// Returns the cached UserRegistryAppConfigurationStorage, built from the container-wide
    /// RegistryManager and Logger.
    /// </summary>
    private DeepL.Models.Configuration.UserRegistryAppConfigurationStorage GetContainerInstanceUserRegistryAppConfigurationStorage_359_0()
    {
        List<object> createdTransientTargets = new List<object>();
        ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
        if(_containerInstanceFieldUserRegistryAppConfigurationStorage_1_362 != null)
        {
            return _containerInstanceFieldUserRegistryAppConfigurationStorage_1_362;
        }
        var containerInstanceLock_1_363 = _containerInstanceLock_1_363;
        containerInstanceLock_1_363?.Wait();
        try
        {
            if(_containerInstanceFieldUserRegistryAppConfigurationStorage_1_362 != null)
            {
                return _containerInstanceFieldUserRegistryAppConfigurationStorage_1_362;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.UserRegistryAppConfigurationStorage\" instance anymore.");
            }
            try
            {
                _ = Interlocked.Increment(ref resolutionCounter_1_21);
                // Both dependencies are resolved before the constructor call, each through its own
                // locked getter, while this getter's lock is still held.
                var registryManager = GetContainerInstanceRegistryManager_208_0();
                var logger = GetContainerInstanceLogger_34_0();
                var userRegistryAppConfigurationStorage = new DeepL.Models.Configuration.UserRegistryAppConfigurationStorage(registryManager, logger);
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.UserRegistryAppConfigurationStorage\" instance anymore.");
                }
                _disposal_1_5.Push(createdInstances);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                }
                finally
                {
                    _ = transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldUserRegistryAppConfigurationStorage_1_362 = userRegistryAppConfigurationStorage;
            }
            catch(Exception exception)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
            }
            finally
            {
                _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_363?.Release();
        }
        _containerInstanceLock_1_363 = null;
        return _containerInstanceFieldUserRegistryAppConfigurationStorage_1_362;
    }
}
#nullable disable
#nullable enable
internal sealed partial class Container
{
    /// <summary>
    /// Returns the cached CliAppConfigurationStorage, built from `DIE_Factory_ProgramArguments`.
    /// </summary>
    private DeepL.Models.Configuration.CliAppConfigurationStorage GetContainerInstanceCliAppConfigurationStorage_360_0()
    {
        List<object> createdTransientTargets = new List<object>();
        ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
        if(_containerInstanceFieldCliAppConfigurationStorage_1_364 != null)
        {
            return _containerInstanceFieldCliAppConfigurationStorage_1_364;
        }
        var containerInstanceLock_1_365 = _containerInstanceLock_1_365;
        containerInstanceLock_1_365?.Wait();
        try
        {
            if(_containerInstanceFieldCliAppConfigurationStorage_1_364 != null)
            {
                return _containerInstanceFieldCliAppConfigurationStorage_1_364;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.CliAppConfigurationStorage\" instance anymore.");
            }
            try
            {
                _ = Interlocked.Increment(ref resolutionCounter_1_21);
                // `DIE_Factory_ProgramArguments` is read at the moment of the first successful
                // build and passed on as it stands.
                var cliAppConfigurationStorage = new DeepL.Models.Configuration.CliAppConfigurationStorage(DIE_Factory_ProgramArguments);
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.CliAppConfigurationStorage\" instance anymore.");
                }
                _disposal_1_5.Push(createdInstances);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                }
                finally
                {
                    _ = transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldCliAppConfigurationStorage_1_364 = cliAppConfigurationStorage;
            }
            catch(Exception exception)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
            }
            finally
            {
                _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_365?.Release();
        }
        _containerInstanceLock_1_365 = null;
        return _containerInstanceFieldCliAppConfigurationStorage_1_364;
    }
}
#nullable disable
#nullable enable
internal sealed partial class Container
{
    /// <summary>
    /// Returns the cached LocalAppProxyConfigurationStorage, built from the shared options
    /// repository, Logger and AppInfo plus a PasswordStorage created here.
    /// </summary>
    private DeepL.Persistence.Configuration.Proxy.LocalAppProxyConfigurationStorage GetContainerInstanceLocalAppProxyConfigurationStorage_361_0()
    {
        List<object> createdTransientTargets = new List<object>();
        ConcurrentStack<object> createdInstances = new ConcurrentStack<object>();
        if(_containerInstanceFieldLocalAppProxyConfigurationStorage_1_366 != null)
        {
            return _containerInstanceFieldLocalAppProxyConfigurationStorage_1_366;
        }
        var containerInstanceLock_1_367 = _containerInstanceLock_1_367;
        containerInstanceLock_1_367?.Wait();
        try
        {
            if(_containerInstanceFieldLocalAppProxyConfigurationStorage_1_366 != null)
            {
                return _containerInstanceFieldLocalAppProxyConfigurationStorage_1_366;
            }
            if(Disposed_1_2)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Configuration.Proxy.LocalAppProxyConfigurationStorage\" instance anymore.");
            }
            try
            {
                _ = Interlocked.Increment(ref resolutionCounter_1_21);
                var optionsRepository = GetContainerInstanceOptionsRepository_107_0();
                var logger = GetContainerInstanceLogger_34_0();
                // The PasswordStorage is not container-cached; it gets the same Logger instance
                // that is passed to the storage below.
                var passwordStorage = new DeepL.Models.Cryptography.PasswordStorage(logger);
                var appInfo = GetContainerInstanceAppInfo_45_0();
                // Dependencies are resolved in the order they are listed, each shared getter
                // taking and releasing its own lock while this getter's lock stays held.
                var localAppProxyConfigurationStorage = new DeepL.Persistence.Configuration.Proxy.LocalAppProxyConfigurationStorage(optionsRepository, logger, passwordStorage, appInfo);
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Configuration.Proxy.LocalAppProxyConfigurationStorage\" instance anymore.");
                }
                _disposal_1_5.Push(createdInstances);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(createdTransientTargets);
                }
                finally
                {
                    _ = transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldLocalAppProxyConfigurationStorage_1_366 = localAppProxyConfigurationStorage;
            }
            catch(Exception exception)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, createdInstances, createdTransientTargets);
            }
            finally
            {
                _ = Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_367?.Release();
        }
        // Cleared only after a completed build, so a failed attempt keeps the lock and the next
        // caller retries the build under it.
        _containerInstanceLock_1_367 = null;
        return _containerInstanceFieldLocalAppProxyConfigurationStorage_1_366;
    }
}
#nullable disable
