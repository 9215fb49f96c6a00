/*
 * Creates, on first request, one container-wide instance each of a speech player, a user-migration
 * display view, a close-application behaviour and an external browser strategy, and returns that
 * same instance on every later call. Each getter uses a double-checked lock: an unlocked field
 * check, then a check again under a per-instance lock that is dropped once the instance exists.
 * Creation raises a shared resolution counter and pulls dependencies from other container getters.
 * It then hands what it created to the container's disposal stack and transient disposal list, so
 * disposing the container cleans them up. Deferred dependencies (Lazy and Func) repeat the same
 * disposed check, counter and disposal bookkeeping each time they build something.
 */
namespace DeepL.DI;

using DeepL.Models.Cryptography;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Speech;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.Views;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.MainWindow;
using DeepL.Views.Scheduling;
using DeepL.Views.SleepMode;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using System.Collections.Concurrent;
// ReSharper disable ReplaceAutoPropertyWithComputedProperty
// ReSharper disable RedundantNameQualifier
// ReSharper disable UnusedType.Global

#region Container
internal sealed partial class Container : MrMeeseeks.DIE.IDisposableRange_0_9, DeepL.DI.Container.ITransientScope_1_27
{
    /// <summary>
    /// Returns the single SpeechPlayer, building it on first use. Its text-translator bridge is
    /// wrapped in a Lazy, so that bridge is built only when the player first reads Value, not when
    /// the player is built.
    /// </summary>
    private DeepL.ViewModels.Speech.SpeechPlayer GetContainerInstanceSpeechPlayer_399_0()
    {
        // The list and stack gather what this one resolution creates that needs disposal. On
        // success both go to the container, and on failure both go to the exception handler so
        // partial work can be dealt with.
        System.Collections.Generic.List<object> localLocalFunctionDisposalLocalFunctionDisposalList = new System.Collections.Generic.List<object>();
        System.Collections.Concurrent.ConcurrentStack<object> localLocalFunctionDisposalLocalFunctionDisposalStack = new System.Collections.Concurrent.ConcurrentStack<object>();
        // Fast path with no lock. Once the field is set, every later call returns here, so the
        // lock below is only contended during first creation.
        if ((object)_containerInstanceFieldSpeechPlayer_1_386 != null)
        {
            return _containerInstanceFieldSpeechPlayer_1_386;
        }
        // Copied into a local because the field is set to null after creation. A thread that read
        // the lock before that still releases the same object it waited on.
        var containerInstanceLock_1_387 = _containerInstanceLock_1_387;
        // The null-conditional covers a thread that arrives after the lock field was cleared. It
        // skips waiting, and the re-check below then finds the finished instance and returns it.
        containerInstanceLock_1_387?.Wait();
        try
        {
            // Second check under the lock. If two threads both miss the fast path, the one that
            // waits second returns the instance the first built instead of building another.
            if ((object)_containerInstanceFieldSpeechPlayer_1_386 != null)
            {
                return _containerInstanceFieldSpeechPlayer_1_386;
            }
            // Refuses to start creating anything once the container is disposed, so nothing new is
            // registered for disposal after cleanup has begun.
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Speech.SpeechPlayer\" instance anymore.");
            }
            try
            {
                // Counts an in-flight resolution. The finally block below decrements it on both
                // success and failure, so a call moves the count from 0 to 1 and back to 0.
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // These dependencies come from the container's other getters and are resolved
                // before the constructor call, in argument order.
                var localSpeechManager = GetContainerInstanceSpeechManager_504_0();
                var localCultures = GetContainerInstanceCultures_220_0();
                var localDisplaySpeechNotAvailableView = GetContainerInstanceDisplaySpeechNotAvailableView_505_0();
                var localDisplaySpeechRestartAsAdminView = GetContainerInstanceDisplaySpeechRestartAsAdminView_506_0();
                var localDisplaySpeechInstallView = GetContainerInstanceDisplaySpeechInstallView_507_0();
                var localCurrentAdminStatus = GetContainerInstanceCurrentAdminStatus_160_0();
                var localApp = GetContainerInstanceApp_26_0();
                var localDispatcherSchedulerOwner = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                // The factory runs only on the first Value access, possibly long after this method
                // returned. So it does its own disposed check, counter bump and disposal
                // registration rather than using the outer list and stack. Lazy built from a plain
                // factory runs that factory at most once across threads and caches an exception it
                // throws, so a failed first Value rethrows on later reads.
                System.Lazy<DeepL.ViewModels.Translator.Bridge.ITextTranslatorBridge> lazyLocalFunctionLazyFuncITextTranslatorBridge = new System.Lazy<DeepL.ViewModels.Translator.Bridge.ITextTranslatorBridge>(() => {
                    System.Collections.Generic.List<object> localLocalFunctionDisposalLocalFunctionDisposalList = new System.Collections.Generic.List<object>();
                    System.Collections.Concurrent.ConcurrentStack<object> localLocalFunctionDisposalLocalFunctionDisposalStack = new System.Collections.Concurrent.ConcurrentStack<object>();
                    // Checked when Value is first read. A bridge requested after the container was
                    // disposed throws here instead of being created.
                    if (Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Translator.Bridge.ITextTranslatorBridge\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The bridge's own disposables go into this lambda's private stack and
                        // list, not the outer ones, because the outer resolution has already
                        // finished by the time this runs.
                        var localCreateITextTranslatorBridge384_2 = CreateITextTranslatorBridge_384_2(localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
                        // Disposal may have begun while the bridge was being built. Throwing here
                        // lands in the catch below, which receives the stack and list so the
                        // half-registered objects are not lost.
                        if (Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Translator.Bridge.ITextTranslatorBridge\" instance anymore.");
                        }
                        // The whole stack is pushed as one entry onto the container's disposal
                        // stack, so everything created by this resolution is disposed together
                        // with the container.
                        _disposal_1_5.Push(localLocalFunctionDisposalLocalFunctionDisposalStack);
                        // The transient disposal list is shared by every resolution in the
                        // container, so AddRange is serialised with this lock, which is released
                        // in finally even if AddRange throws.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localLocalFunctionDisposalLocalFunctionDisposalList);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localCreateITextTranslatorBridge384_2;
                    }
                    catch (System.Exception exception150_1)
                    {
                        // The helper receives the partly filled stack and list and returns the
                        // exception to throw, so the caller still sees a failure after cleanup is
                        // handed off.
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception150_1, localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
                    }
                    finally
                    {
                        // Balances the increment above on every exit path, including a throw from
                        // the disposed check.
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        // Passes the disposed flag, the counter and the release handle to the
                        // library helper after every resolution, so disposal can react to the
                        // count changing.
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                var localVoiceInstallationHandling = GetContainerInstanceVoiceInstallationHandling_397_0();
                var localLogger = GetContainerInstanceLogger_34_0();
                // Constructor arguments follow the order of the resolved locals. The bridge is
                // passed as the Lazy itself, so the player decides when, or whether, the bridge is
                // created.
                DeepL.ViewModels.Speech.SpeechPlayer localCreateSpeechPlayer399_1 = new DeepL.ViewModels.Speech.SpeechPlayer(localSpeechManager, localCultures, localDisplaySpeechNotAvailableView, localDisplaySpeechRestartAsAdminView, localDisplaySpeechInstallView, localCurrentAdminStatus, localApp, localDispatcherSchedulerOwner, lazyLocalFunctionLazyFuncITextTranslatorBridge, localVoiceInstallationHandling, localLogger);
                // Only the speech player is pushed onto its own local disposal stack among these
                // four getters, so the container disposes it along with the rest of this
                // resolution.
                localLocalFunctionDisposalLocalFunctionDisposalStack.Push(localCreateSpeechPlayer399_1);
                // Re-checked after construction because the container may have been disposed while
                // dependencies were being resolved. The exception is caught below so the
                // just-built player is passed to the cleanup helper.
                if (Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Speech.SpeechPlayer\" instance anymore.");
                }
                _disposal_1_5.Push(localLocalFunctionDisposalLocalFunctionDisposalStack);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(localLocalFunctionDisposalLocalFunctionDisposalList);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Published only after disposal registration has succeeded. A failure before this
                // point leaves the field null, so a later call tries creation again.
                _containerInstanceFieldSpeechPlayer_1_386 = localCreateSpeechPlayer399_1;
            }
            catch (System.Exception exception151_2)
            {
                // Any failure above, including the ObjectDisposedException thrown inside this try,
                // is routed through the cleanup helper with this resolution's stack and list.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception151_2, localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Released in finally, so a failed creation does not leave the lock held and block
            // every later caller.
            containerInstanceLock_1_387?.Release();
        }
        // Reached only after a successful creation, since the early returns and rethrows leave
        // before it. From then on the fast path always hits, so the lock is no longer needed.
        _containerInstanceLock_1_387 = null;
        return _containerInstanceFieldSpeechPlayer_1_386;
    }
    /// <summary>
    /// Returns the single DisplayUserMigrationView. The view receives two factory delegates rather
    /// than finished objects, so each view model and view it asks for is built on demand.
    /// </summary>
    private DeepL.Views.Oidc.DisplayUserMigrationView GetContainerInstanceDisplayUserMigrationView_400_0()
    {
        System.Collections.Generic.List<object> localLocalFunctionDisposalLocalFunctionDisposalList = new System.Collections.Generic.List<object>();
        System.Collections.Concurrent.ConcurrentStack<object> localLocalFunctionDisposalLocalFunctionDisposalStack = new System.Collections.Concurrent.ConcurrentStack<object>();
        if ((object)_containerInstanceFieldDisplayUserMigrationView_1_388 != null)
        {
            return _containerInstanceFieldDisplayUserMigrationView_1_388;
        }
        var containerInstanceLock_1_389 = _containerInstanceLock_1_389;
        containerInstanceLock_1_389?.Wait();
        try
        {
            if ((object)_containerInstanceFieldDisplayUserMigrationView_1_388 != null)
            {
                return _containerInstanceFieldDisplayUserMigrationView_1_388;
            }
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.DisplayUserMigrationView\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // A plain Func, not a Lazy, so every invocation builds and registers a new
                // user-migration view model with its own disposal stack and list, and no result is
                // cached.
                System.Func<DeepL.ViewModels.Oidc.IUserMigrationViewModel> localLocalFunctionLazyFuncIUserMigrationViewModel = () => {
                    System.Collections.Generic.List<object> localLocalFunctionDisposalLocalFunctionDisposalList = new System.Collections.Generic.List<object>();
                    System.Collections.Concurrent.ConcurrentStack<object> localLocalFunctionDisposalLocalFunctionDisposalStack = new System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.IUserMigrationViewModel\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The view model's disposables are tracked in this invocation's own stack
                        // and list, separate from the outer resolution and from other invocations.
                        var localCreateIUserMigrationViewModel549_2 = CreateIUserMigrationViewModel_549_2(localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
                        if (Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.IUserMigrationViewModel\" instance anymore.");
                        }
                        _disposal_1_5.Push(localLocalFunctionDisposalLocalFunctionDisposalStack);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localLocalFunctionDisposalLocalFunctionDisposalList);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localCreateIUserMigrationViewModel549_2;
                    }
                    catch (System.Exception exception148_1)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception148_1, localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                };
                // Builds a new UserMigrationView around the view model passed in, so a caller can
                // pair a view with a view model it already created through the delegate above.
                // Each call again does its own disposed check and disposal registration.
                System.Func<DeepL.ViewModels.Oidc.IUserMigrationViewModel, DeepL.Views.Oidc.UserMigrationView> localLocalFunctionLazyFuncFuncIUserMigrationViewModelUserMigrationView = (iUserMigrationViewModel510_0) => {
                    System.Collections.Generic.List<object> localLocalFunctionDisposalLocalFunctionDisposalList = new System.Collections.Generic.List<object>();
                    System.Collections.Concurrent.ConcurrentStack<object> localLocalFunctionDisposalLocalFunctionDisposalStack = new System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.UserMigrationView\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        var localCreateUserMigrationView550_3 = CreateUserMigrationView_550_3(iUserMigrationViewModel510_0, localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
                        if (Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.UserMigrationView\" instance anymore.");
                        }
                        _disposal_1_5.Push(localLocalFunctionDisposalLocalFunctionDisposalStack);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localLocalFunctionDisposalLocalFunctionDisposalList);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localCreateUserMigrationView550_3;
                    }
                    catch (System.Exception exception149_1)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception149_1, localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                };
                // Resolved only after both delegates exist. Neither delegate runs during this
                // method, so creating the view here creates no view model or migration view.
                var localDispatcherSchedulerOwner = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                var localCurrentActiveWindow = GetContainerInstanceCurrentActiveWindow_121_0();
                // No object is pushed onto the local disposal stack here, so this resolution hands
                // the container empty bookkeeping, while objects built later by the delegates
                // register themselves.
                DeepL.Views.Oidc.DisplayUserMigrationView localCreateDisplayUserMigrationView400_1 = new DeepL.Views.Oidc.DisplayUserMigrationView(localLocalFunctionLazyFuncIUserMigrationViewModel, localLocalFunctionLazyFuncFuncIUserMigrationViewModelUserMigrationView, localDispatcherSchedulerOwner, localCurrentActiveWindow);
                if (Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.DisplayUserMigrationView\" instance anymore.");
                }
                // Pushed even though nothing was added to the stack in this method, keeping the
                // registration order the same as in the other getters.
                _disposal_1_5.Push(localLocalFunctionDisposalLocalFunctionDisposalStack);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(localLocalFunctionDisposalLocalFunctionDisposalList);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Set only after registration succeeded, so a failure here leaves the field null
                // and a later call retries.
                _containerInstanceFieldDisplayUserMigrationView_1_388 = localCreateDisplayUserMigrationView400_1;
            }
            catch (System.Exception exception147_2)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception147_2, localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_389?.Release();
        }
        // Cleared only on the success path. Callers that already copied the lock into their local
        // still release the same object.
        _containerInstanceLock_1_389 = null;
        return _containerInstanceFieldDisplayUserMigrationView_1_388;
    }
    /// <summary>
    /// Returns the single CloseApplicationBehaviour, built from five dependencies resolved through
    /// the container's other getters. It has no deferred dependencies, so all of its construction
    /// happens inside this call.
    /// </summary>
    private DeepL.ViewModels.MainWindow.CloseApplicationBehaviour GetContainerInstanceCloseApplicationBehaviour_402_0()
    {
        System.Collections.Generic.List<object> localLocalFunctionDisposalLocalFunctionDisposalList = new System.Collections.Generic.List<object>();
        System.Collections.Concurrent.ConcurrentStack<object> localLocalFunctionDisposalLocalFunctionDisposalStack = new System.Collections.Concurrent.ConcurrentStack<object>();
        if ((object)_containerInstanceFieldCloseApplicationBehaviour_1_390 != null)
        {
            return _containerInstanceFieldCloseApplicationBehaviour_1_390;
        }
        var containerInstanceLock_1_391 = _containerInstanceLock_1_391;
        containerInstanceLock_1_391?.Wait();
        try
        {
            if ((object)_containerInstanceFieldCloseApplicationBehaviour_1_390 != null)
            {
                return _containerInstanceFieldCloseApplicationBehaviour_1_390;
            }
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.CloseApplicationBehaviour\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Dependencies are resolved in constructor-argument order. If one throws, the
                // catch below receives this resolution's still-empty stack and list.
                var localCloseApplicationHandler = GetContainerInstanceCloseApplicationHandler_514_0();
                var localApp = GetContainerInstanceApp_26_0();
                var localDisplayCloseDialog = GetContainerInstanceDisplayCloseDialog_515_0();
                var localEventAggregator = GetContainerInstanceEventAggregator_61_0();
                var localLogger = GetContainerInstanceLogger_34_0();
                DeepL.ViewModels.MainWindow.CloseApplicationBehaviour localCreateCloseApplicationBehaviour402_1 = new DeepL.ViewModels.MainWindow.CloseApplicationBehaviour(localCloseApplicationHandler, localApp, localDisplayCloseDialog, localEventAggregator, localLogger);
                // Guards against the container being disposed while the five dependencies above
                // were being resolved.
                if (Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.CloseApplicationBehaviour\" instance anymore.");
                }
                _disposal_1_5.Push(localLocalFunctionDisposalLocalFunctionDisposalStack);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(localLocalFunctionDisposalLocalFunctionDisposalList);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The instance becomes visible to the unlocked fast path only here, after every
                // earlier step has completed without throwing.
                _containerInstanceFieldCloseApplicationBehaviour_1_390 = localCreateCloseApplicationBehaviour402_1;
            }
            catch (System.Exception exception152_2)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception152_2, localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_391?.Release();
        }
        // After this, later calls never touch the lock because the field check at the top already
        // returns.
        _containerInstanceLock_1_391 = null;
        return _containerInstanceFieldCloseApplicationBehaviour_1_390;
    }
    /// <summary>
    /// Returns the single ExternalBrowserStrategy. The OIDC client argument is used only by the
    /// call that actually builds it. Later calls return the cached instance and ignore whatever
    /// client they pass, so the first caller's client is the one stored.
    /// </summary>
    private DeepL.Rpc.Oidc.Browser.ExternalBrowserStrategy GetContainerInstanceExternalBrowserStrategy_406_1(IdentityModel.OidcClient.OidcClient oidcClient406_0)
    {
        System.Collections.Generic.List<object> localLocalFunctionDisposalLocalFunctionDisposalList = new System.Collections.Generic.List<object>();
        System.Collections.Concurrent.ConcurrentStack<object> localLocalFunctionDisposalLocalFunctionDisposalStack = new System.Collections.Concurrent.ConcurrentStack<object>();
        // A non-null field returns immediately, even if this call's oidcClient406_0 differs from
        // the one used at creation.
        if ((object)_containerInstanceFieldExternalBrowserStrategy_1_392 != null)
        {
            return _containerInstanceFieldExternalBrowserStrategy_1_392;
        }
        var containerInstanceLock_1_393 = _containerInstanceLock_1_393;
        containerInstanceLock_1_393?.Wait();
        try
        {
            if ((object)_containerInstanceFieldExternalBrowserStrategy_1_392 != null)
            {
                return _containerInstanceFieldExternalBrowserStrategy_1_392;
            }
            if (Disposed_1_2)
            {
                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.Browser.ExternalBrowserStrategy\" instance anymore.");
            }
            try
            {
                System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Four dependencies come from the container's other getters, and a fifth, the file
                // system, is resolved just below for the process helper.
                var localOidcSchemeCallDelegation = GetContainerInstanceOidcSchemeCallDelegation_452_0();
                var localServerInformation = GetContainerInstanceServerInformation_33_0();
                var localDeveloperOptions = GetContainerInstanceDeveloperOptions_66_0();
                var localLogger = GetContainerInstanceLogger_34_0();
                var localFileSystem = GetContainerInstanceFileSystem_106_0();
                // Created directly with new rather than through a getter, so this process helper
                // belongs only to the strategy being built. Because the strategy is cached, that
                // happens once.
                DeepL.Utilities.Process.ProcessHelper localProcessHelper636_2 = new DeepL.Utilities.Process.ProcessHelper(localFileSystem, localLogger);
                // Deferred like the speech player's bridge: the HTTP client builder is created on
                // the first Value read, with its own disposed check and disposal registration.
                System.Lazy<DeepL.Rpc.Http.IHttpClientBuilder> lazyLocalFunctionLazyFuncIHttpClientBuilder = new System.Lazy<DeepL.Rpc.Http.IHttpClientBuilder>(() => {
                    System.Collections.Generic.List<object> localLocalFunctionDisposalLocalFunctionDisposalList = new System.Collections.Generic.List<object>();
                    System.Collections.Concurrent.ConcurrentStack<object> localLocalFunctionDisposalLocalFunctionDisposalStack = new System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                    }
                    try
                    {
                        System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        var localCreateIHttpClientBuilder367_2 = CreateIHttpClientBuilder_367_2(localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
                        if (Disposed_1_2)
                        {
                            throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                        }
                        _disposal_1_5.Push(localLocalFunctionDisposalLocalFunctionDisposalStack);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localLocalFunctionDisposalLocalFunctionDisposalList);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localCreateIHttpClientBuilder367_2;
                    }
                    catch (System.Exception exception138_1)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception138_1, localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
                    }
                    finally
                    {
                        System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // The current culture is read while the strategy is built and given to a URL
                // builder that is also created directly. Both are therefore fixed for the life of
                // the cached strategy.
                var localCurrentCultureInfo = GetContainerInstanceCurrentCultureInfo_39_0();
                DeepL.Rpc.Oidc.Browser.AuthorizationUrlBuilder localAuthorizationUrlBuilder639_2 = new DeepL.Rpc.Oidc.Browser.AuthorizationUrlBuilder(localCurrentCultureInfo);
                // The object initializer assigns HttpClientBuilder and AuthorizationUrlBuilder
                // after the constructor returns, so the constructor itself cannot use either of
                // them.
                DeepL.Rpc.Oidc.Browser.ExternalBrowserStrategy localCreateExternalBrowserStrategy406_1 = new DeepL.Rpc.Oidc.Browser.ExternalBrowserStrategy(oidcClient406_0, localOidcSchemeCallDelegation, localServerInformation, localDeveloperOptions, localLogger, localProcessHelper636_2)
                {
                    HttpClientBuilder = lazyLocalFunctionLazyFuncIHttpClientBuilder,
                    AuthorizationUrlBuilder = localAuthorizationUrlBuilder639_2
                };
                // If disposal began during the steps above, this throw goes to the catch below
                // along with the stack and list.
                if (Disposed_1_2)
                {
                    throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Oidc.Browser.ExternalBrowserStrategy\" instance anymore.");
                }
                _disposal_1_5.Push(localLocalFunctionDisposalLocalFunctionDisposalStack);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(localLocalFunctionDisposalLocalFunctionDisposalList);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Stores the strategy built with the first caller's client. Later calls with a
                // different client still receive this object.
                _containerInstanceFieldExternalBrowserStrategy_1_392 = localCreateExternalBrowserStrategy406_1;
            }
            catch (System.Exception exception137_2)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception137_2, localLocalFunctionDisposalLocalFunctionDisposalStack, localLocalFunctionDisposalLocalFunctionDisposalList);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_393?.Release();
        }
        // Cleared only after a successful creation, matching the other getters. A thread that read
        // the lock earlier still releases the same object it waited on.
        _containerInstanceLock_1_393 = null;
        return _containerInstanceFieldExternalBrowserStrategy_1_392;
    }
}
#endregion
