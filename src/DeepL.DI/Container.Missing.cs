// Resolution functions that the generated fragments call and none of them defines,
// in the generator's style: each creates what its field type and its callers show, with the constructor of the class.
#nullable enable
namespace DeepL.DI;

partial class Container
{
    /// <summary>
    /// Returns this container's single AccountPreferencesHandling. It is built on the first call
    /// from the options repository and read from the field on every later call. The sequence below
    /// (double check, disposed checks, counter, registration, publication) is the same in every
    /// GetContainerInstance method of this file.
    /// </summary>
    private global::DeepL.Persistence.Option.Handling.AccountPreferencesHandling GetContainerInstanceAccountPreferencesHandling_233_0()
    {
        // This fast path needs no lock. Once set, the field is never reset here, so a non-null
        // read can be returned directly.
        if (_containerInstanceFieldAccountPreferencesHandling_1_272 is not null) return _containerInstanceFieldAccountPreferencesHandling_1_272;
        // The lock field is copied into a local before waiting. The thread that finishes creation
        // sets the field to null, and releasing through the local makes every thread release
        // exactly the object it waited on, even if the field was cleared in between.
        var containerInstanceLock_1_273 = _containerInstanceLock_1_273;
        // A null lock means an earlier call already finished creation, so the wait is skipped. The
        // re-check below then finds the instance, because the instance field is always assigned
        // before the lock field is cleared.
        containerInstanceLock_1_273?.Wait();
        try
        {
            // This re-check under the lock is what keeps the instance single. A thread that waited
            // while another thread built the object must return that object rather than build a
            // second one. The early return still passes through the outer finally, so the lock is
            // released on this path too.
            if (_containerInstanceFieldAccountPreferencesHandling_1_272 is not null) return _containerInstanceFieldAccountPreferencesHandling_1_272;
            // The list gathers objects meant for the container's transient disposal list. The
            // stack gathers every object built during this resolution, newest on top. Both are
            // locals, so concurrent resolutions never share them.
            global::System.Collections.Generic.List<object> list_233_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_233_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // This check refuses the call before anything is built or counted. Because it sits
            // outside the inner try, this throw neither changes the resolution counter nor goes to
            // the dispose utility.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.Option.Handling.AccountPreferencesHandling\u0022 instance anymore.");
            }
            try
            {
                // This counter tracks resolutions in flight. Every increment here is paired with
                // the decrement in the finally block. Example: with two threads inside, the
                // counter is 2, and it drops back to 0 once both have left, whether they returned
                // or threw.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The options repository comes from another container-level getter, which takes
                // its own lock while this method's lock is held.
                global::DeepL.Persistence.Option.Handling.AccountPreferencesHandling localReturnValue_233_0 = new global::DeepL.Persistence.Option.Handling.AccountPreferencesHandling(GetContainerInstanceOptionsRepository_107_0());
                // The new object is pushed before the second disposed check. If that check throws,
                // the catch still passes the object to the dispose utility inside this stack.
                concurrentStack_233_0.Push(localReturnValue_233_0);
                // Disposal can begin while the constructor runs. Checking again stops an instance
                // from being cached and registered on a container that is already being disposed.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.Option.Handling.AccountPreferencesHandling\u0022 instance anymore.");
                }
                // The local stack joins the container's disposal only after both checks have
                // passed. On failure the catch receives the stack instead, so its objects are
                // never handed to both.
                _disposal_1_5.Push(concurrentStack_233_0);
                // The transient disposal list is a plain List shared by every resolution, so each
                // AddRange runs under this lock. Wait is placed before the try so that a wait that
                // fails never reaches Release.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_233_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The instance is stored only after its objects are registered for disposal. The
                // cache therefore never holds an object whose dependencies were not handed over.
                _containerInstanceFieldAccountPreferencesHandling_1_272 = localReturnValue_233_0;
            }
            catch (global::System.Exception e_233_0)
            {
                // Any failure after the first disposed check ends here, whether it comes from the
                // constructor, a dependency getter, or the second check. The exception that leaves
                // this method is whatever the utility returns, not e itself. The field stays null,
                // so the next call tries again.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_233_0, concurrentStack_233_0, list_233_0);
            }
            finally
            {
                // This decrement runs on success and on failure, keeping the counter balanced with
                // the increment above.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // The utility receives the disposed flag and the counter by reference after every
                // decrement. It therefore reads the count this resolution has just left behind.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // The lock is released on every path: the early return, a successful creation, and a
            // throw.
            containerInstanceLock_1_273?.Release();
        }
        // Only a successful creation reaches this line. A throw leaves through the finally blocks
        // above it, so the lock stays in place and the next call retries creation under it. After
        // the lock is cleared, a caller that read a null instance just before it was published
        // skips the wait and returns through the re-check.
        _containerInstanceLock_1_273 = null;
        return _containerInstanceFieldAccountPreferencesHandling_1_272;
    }

    /// <summary>
    /// Returns this container's single BaseRouteConfiguration. It is built from the value the
    /// settings getter returns, after passing that value through DIE_Factory_ISettings.
    /// </summary>
    private global::DeepL.ViewModels.Routing.BaseRouteConfiguration GetContainerInstanceBaseRouteConfiguration_237_0()
    {
        if (_containerInstanceFieldBaseRouteConfiguration_1_274 is not null) return _containerInstanceFieldBaseRouteConfiguration_1_274;
        var containerInstanceLock_1_275 = _containerInstanceLock_1_275;
        containerInstanceLock_1_275?.Wait();
        try
        {
            if (_containerInstanceFieldBaseRouteConfiguration_1_274 is not null) return _containerInstanceFieldBaseRouteConfiguration_1_274;
            global::System.Collections.Generic.List<object> list_237_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_237_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Routing.BaseRouteConfiguration\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // DIE_Factory_ISettings is called once, on first creation. Later calls return the
                // cached configuration and do not read the settings again.
                global::DeepL.ViewModels.Routing.BaseRouteConfiguration localReturnValue_237_0 = new global::DeepL.ViewModels.Routing.BaseRouteConfiguration(DIE_Factory_ISettings(GetContainerInstanceGetSettings_165_0()));
                concurrentStack_237_0.Push(localReturnValue_237_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Routing.BaseRouteConfiguration\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_237_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_237_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldBaseRouteConfiguration_1_274 = localReturnValue_237_0;
            }
            catch (global::System.Exception e_237_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_237_0, concurrentStack_237_0, list_237_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_275?.Release();
        }
        _containerInstanceLock_1_275 = null;
        return _containerInstanceFieldBaseRouteConfiguration_1_274;
    }

    /// <summary>
    /// Returns this container's single ClipboardReaderWriter. TextPaster receives it twice through
    /// the text translator view model.
    /// </summary>
    private global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter GetContainerInstanceClipboardReaderWriter_239_0()
    {
        if (_containerInstanceFieldClipboardReaderWriter_1_276 is not null) return _containerInstanceFieldClipboardReaderWriter_1_276;
        var containerInstanceLock_1_277 = _containerInstanceLock_1_277;
        containerInstanceLock_1_277?.Wait();
        try
        {
            if (_containerInstanceFieldClipboardReaderWriter_1_276 is not null) return _containerInstanceFieldClipboardReaderWriter_1_276;
            global::System.Collections.Generic.List<object> list_239_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_239_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The wrapper getter is called once for each of the two wrapper parameters, and
                // both arguments come from it.
                global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter localReturnValue_239_0 = new global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter(GetContainerInstanceWindowsClipboardWrapper_339_0(), GetContainerInstanceWindowsClipboardWrapper_339_0(), GetContainerInstanceLogger_34_0());
                concurrentStack_239_0.Push(localReturnValue_239_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_239_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_239_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldClipboardReaderWriter_1_276 = localReturnValue_239_0;
            }
            catch (global::System.Exception e_239_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_239_0, concurrentStack_239_0, list_239_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_277?.Release();
        }
        _containerInstanceLock_1_277 = null;
        return _containerInstanceFieldClipboardReaderWriter_1_276;
    }

    /// <summary>
    /// Returns this container's single CurrentAdminStatus, built on first call from the PowerShell
    /// executor, the app-independent schedulers and the logger.
    /// </summary>
    private global::DeepL.Utilities.Shell.CurrentAdminStatus GetContainerInstanceCurrentAdminStatus_160_0()
    {
        if (_containerInstanceFieldCurrentAdminStatus_1_204 is not null) return _containerInstanceFieldCurrentAdminStatus_1_204;
        var containerInstanceLock_1_205 = _containerInstanceLock_1_205;
        containerInstanceLock_1_205?.Wait();
        try
        {
            if (_containerInstanceFieldCurrentAdminStatus_1_204 is not null) return _containerInstanceFieldCurrentAdminStatus_1_204;
            global::System.Collections.Generic.List<object> list_160_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_160_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Shell.CurrentAdminStatus\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Shell.CurrentAdminStatus localReturnValue_160_0 = new global::DeepL.Utilities.Shell.CurrentAdminStatus(GetContainerInstancePowerShellExecutor_254_0(), GetContainerInstanceAppIndependentSchedulersOwner_46_0(), GetContainerInstanceLogger_34_0());
                concurrentStack_160_0.Push(localReturnValue_160_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Shell.CurrentAdminStatus\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_160_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_160_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldCurrentAdminStatus_1_204 = localReturnValue_160_0;
            }
            catch (global::System.Exception e_160_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_160_0, concurrentStack_160_0, list_160_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_205?.Release();
        }
        _containerInstanceLock_1_205 = null;
        return _containerInstanceFieldCurrentAdminStatus_1_204;
    }

    /// <summary>
    /// Returns this container's single CurrentProCountryState, built from the user configuration
    /// handling.
    /// </summary>
    private global::DeepL.Models.Oidc.CurrentProCountryState GetContainerInstanceCurrentProCountryState_226_0()
    {
        if (_containerInstanceFieldCurrentProCountryState_1_264 is not null) return _containerInstanceFieldCurrentProCountryState_1_264;
        var containerInstanceLock_1_265 = _containerInstanceLock_1_265;
        containerInstanceLock_1_265?.Wait();
        try
        {
            if (_containerInstanceFieldCurrentProCountryState_1_264 is not null) return _containerInstanceFieldCurrentProCountryState_1_264;
            global::System.Collections.Generic.List<object> list_226_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_226_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Models.Oidc.CurrentProCountryState\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Models.Oidc.CurrentProCountryState localReturnValue_226_0 = new global::DeepL.Models.Oidc.CurrentProCountryState(GetContainerInstanceUserConfigurationHandling_28_0());
                concurrentStack_226_0.Push(localReturnValue_226_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Models.Oidc.CurrentProCountryState\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_226_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_226_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldCurrentProCountryState_1_264 = localReturnValue_226_0;
            }
            catch (global::System.Exception e_226_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_226_0, concurrentStack_226_0, list_226_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_265?.Release();
        }
        _containerInstanceLock_1_265 = null;
        return _containerInstanceFieldCurrentProCountryState_1_264;
    }

    /// <summary>
    /// Returns this container's single DeepLSchemeHandlerHealer.
    /// </summary>
    private global::DeepL.Views.Installer.DeepLSchemeHandlerHealer GetContainerInstanceDeepLSchemeHandlerHealer_161_0()
    {
        if (_containerInstanceFieldDeepLSchemeHandlerHealer_1_206 is not null) return _containerInstanceFieldDeepLSchemeHandlerHealer_1_206;
        var containerInstanceLock_1_207 = _containerInstanceLock_1_207;
        containerInstanceLock_1_207?.Wait();
        try
        {
            if (_containerInstanceFieldDeepLSchemeHandlerHealer_1_206 is not null) return _containerInstanceFieldDeepLSchemeHandlerHealer_1_206;
            global::System.Collections.Generic.List<object> list_161_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_161_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Installer.DeepLSchemeHandlerHealer\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // DIE_Factory_IZeroInstallClient runs only on first creation. Its result is not
                // put on this stack, so disposing it is left to whatever that factory returns it
                // from.
                global::DeepL.Views.Installer.DeepLSchemeHandlerHealer localReturnValue_161_0 = new global::DeepL.Views.Installer.DeepLSchemeHandlerHealer(GetContainerInstanceRegistryManager_208_0(), DIE_Factory_IZeroInstallClient(), GetContainerInstanceFileSystem_106_0(), GetContainerInstanceLogger_34_0());
                concurrentStack_161_0.Push(localReturnValue_161_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Installer.DeepLSchemeHandlerHealer\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_161_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_161_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldDeepLSchemeHandlerHealer_1_206 = localReturnValue_161_0;
            }
            catch (global::System.Exception e_161_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_161_0, concurrentStack_161_0, list_161_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_207?.Release();
        }
        _containerInstanceLock_1_207 = null;
        return _containerInstanceFieldDeepLSchemeHandlerHealer_1_206;
    }

    /// <summary>
    /// Returns this container's single DisplayContextualPopup.
    /// </summary>
    private global::DeepL.Views.ContextualPopup.DisplayContextualPopup GetContainerInstanceDisplayContextualPopup_63_0()
    {
        if (_containerInstanceFieldDisplayContextualPopup_1_98 is not null) return _containerInstanceFieldDisplayContextualPopup_1_98;
        var containerInstanceLock_1_99 = _containerInstanceLock_1_99;
        containerInstanceLock_1_99?.Wait();
        try
        {
            if (_containerInstanceFieldDisplayContextualPopup_1_98 is not null) return _containerInstanceFieldDisplayContextualPopup_1_98;
            global::System.Collections.Generic.List<object> list_63_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_63_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.ContextualPopup.DisplayContextualPopup\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // CreateMultiIEnumerable_179_2 receives this resolution's stack and list. Whatever
                // it builds is registered together with the popup and is handed to the dispose
                // utility if the popup's construction fails.
                global::DeepL.Views.ContextualPopup.DisplayContextualPopup localReturnValue_63_0 = new global::DeepL.Views.ContextualPopup.DisplayContextualPopup(GetContainerInstancePointTransformer_141_0(), CreateMultiIEnumerable_179_2(concurrentStack_63_0, list_63_0), GetContainerInstanceDispatcherSchedulerOwner_49_0());
                concurrentStack_63_0.Push(localReturnValue_63_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.ContextualPopup.DisplayContextualPopup\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_63_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_63_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldDisplayContextualPopup_1_98 = localReturnValue_63_0;
            }
            catch (global::System.Exception e_63_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_63_0, concurrentStack_63_0, list_63_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_99?.Release();
        }
        _containerInstanceLock_1_99 = null;
        return _containerInstanceFieldDisplayContextualPopup_1_98;
    }

    /// <summary>
    /// Returns this container's single DisplayOidcSignUp. The view model is not resolved here; it
    /// is created on demand through the factory passed to the display.
    /// </summary>
    private global::DeepL.Views.Oidc.DisplayOidcSignUp GetContainerInstanceDisplayOidcSignUp_231_0()
    {
        if (_containerInstanceFieldDisplayOidcSignUp_1_268 is not null) return _containerInstanceFieldDisplayOidcSignUp_1_268;
        var containerInstanceLock_1_269 = _containerInstanceLock_1_269;
        containerInstanceLock_1_269?.Wait();
        try
        {
            if (_containerInstanceFieldDisplayOidcSignUp_1_268 is not null) return _containerInstanceFieldDisplayOidcSignUp_1_268;
            global::System.Collections.Generic.List<object> list_231_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_231_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Oidc.DisplayOidcSignUp\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Each invocation builds a new IOidcViewModel with its own list and stack,
                // registered separately. No instance is shared between invocations.
                global::System.Func<global::DeepL.ViewModels.Oidc.IOidcViewModel> func_231_1 = () =>
                {
                    global::System.Collections.Generic.List<object> list_231_1_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_231_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    // The factory may run long after this method returned, so every invocation
                    // checks the container's disposed flag before it builds anything.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Oidc.IOidcViewModel\u0022 instance anymore.");
                    }
                    try
                    {
                        // Invocations count as resolutions in flight too, so a disposal also waits
                        // on the counter for them.
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.ViewModels.Oidc.IOidcViewModel localReturnValue_231_1_2 = CreateIOidcViewModel_185_2(concurrentStack_231_1_0, list_231_1_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Oidc.IOidcViewModel\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_231_1_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_231_1_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_231_1_2;
                    }
                    catch (global::System.Exception e_231_1_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_231_1_3, concurrentStack_231_1_0, list_231_1_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                };
                // The dispatcher and main-window getters run while this method's lock is held.
                global::DeepL.Views.Oidc.DisplayOidcSignUp localReturnValue_231_0 = new global::DeepL.Views.Oidc.DisplayOidcSignUp(GetContainerInstanceDispatcherSchedulerOwner_49_0(), func_231_1, GetContainerInstanceManageMainWindow_51_0());
                concurrentStack_231_0.Push(localReturnValue_231_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Oidc.DisplayOidcSignUp\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_231_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_231_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldDisplayOidcSignUp_1_268 = localReturnValue_231_0;
            }
            catch (global::System.Exception e_231_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_231_0, concurrentStack_231_0, list_231_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_269?.Release();
        }
        _containerInstanceLock_1_269 = null;
        return _containerInstanceFieldDisplayOidcSignUp_1_268;
    }

    /// <summary>
    /// Returns this container's single EventAggregator. The text translator, the app, the history
    /// and the IPC listener all get this same instance, so events published through one reach
    /// subscribers of the others.
    /// </summary>
    private global::DeepL.Utilities.Events.EventAggregator GetContainerInstanceEventAggregator_61_0()
    {
        if (_containerInstanceFieldEventAggregator_1_94 is not null) return _containerInstanceFieldEventAggregator_1_94;
        var containerInstanceLock_1_95 = _containerInstanceLock_1_95;
        containerInstanceLock_1_95?.Wait();
        try
        {
            if (_containerInstanceFieldEventAggregator_1_94 is not null) return _containerInstanceFieldEventAggregator_1_94;
            global::System.Collections.Generic.List<object> list_61_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_61_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Events.EventAggregator\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Events.EventAggregator localReturnValue_61_0 = new global::DeepL.Utilities.Events.EventAggregator();
                concurrentStack_61_0.Push(localReturnValue_61_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Events.EventAggregator\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_61_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_61_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldEventAggregator_1_94 = localReturnValue_61_0;
            }
            catch (global::System.Exception e_61_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_61_0, concurrentStack_61_0, list_61_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_95?.Release();
        }
        _containerInstanceLock_1_95 = null;
        return _containerInstanceFieldEventAggregator_1_94;
    }

    /// <summary>
    /// Returns this container's single FeaturesModalReadState.
    /// </summary>
    private global::DeepL.ViewModels.FeaturesModal.FeaturesModalReadState GetContainerInstanceFeaturesModalReadState_225_0()
    {
        if (_containerInstanceFieldFeaturesModalReadState_1_262 is not null) return _containerInstanceFieldFeaturesModalReadState_1_262;
        var containerInstanceLock_1_263 = _containerInstanceLock_1_263;
        containerInstanceLock_1_263?.Wait();
        try
        {
            if (_containerInstanceFieldFeaturesModalReadState_1_262 is not null) return _containerInstanceFieldFeaturesModalReadState_1_262;
            global::System.Collections.Generic.List<object> list_225_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_225_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.FeaturesModal.FeaturesModalReadState\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The sequence from CreateMultiIEnumerable_387_2 is built with this resolution's
                // stack and list, so its items are registered with the read state.
                global::DeepL.ViewModels.FeaturesModal.FeaturesModalReadState localReturnValue_225_0 = new global::DeepL.ViewModels.FeaturesModal.FeaturesModalReadState(CreateMultiIEnumerable_387_2(concurrentStack_225_0, list_225_0));
                concurrentStack_225_0.Push(localReturnValue_225_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.FeaturesModal.FeaturesModalReadState\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_225_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_225_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldFeaturesModalReadState_1_262 = localReturnValue_225_0;
            }
            catch (global::System.Exception e_225_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_225_0, concurrentStack_225_0, list_225_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_263?.Release();
        }
        _containerInstanceLock_1_263 = null;
        return _containerInstanceFieldFeaturesModalReadState_1_262;
    }

    /// <summary>
    /// Returns this container's single InstallationDateProvider, built from the logger and the
    /// registry manager.
    /// </summary>
    private global::DeepL.ViewModels.Installer.InstallationDateProvider GetContainerInstanceInstallationDateProvider_159_0()
    {
        if (_containerInstanceFieldInstallationDateProvider_1_202 is not null) return _containerInstanceFieldInstallationDateProvider_1_202;
        var containerInstanceLock_1_203 = _containerInstanceLock_1_203;
        containerInstanceLock_1_203?.Wait();
        try
        {
            if (_containerInstanceFieldInstallationDateProvider_1_202 is not null) return _containerInstanceFieldInstallationDateProvider_1_202;
            global::System.Collections.Generic.List<object> list_159_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_159_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Installer.InstallationDateProvider\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.ViewModels.Installer.InstallationDateProvider localReturnValue_159_0 = new global::DeepL.ViewModels.Installer.InstallationDateProvider(GetContainerInstanceLogger_34_0(), GetContainerInstanceRegistryManager_208_0());
                concurrentStack_159_0.Push(localReturnValue_159_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Installer.InstallationDateProvider\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_159_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_159_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldInstallationDateProvider_1_202 = localReturnValue_159_0;
            }
            catch (global::System.Exception e_159_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_159_0, concurrentStack_159_0, list_159_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_203?.Release();
        }
        _containerInstanceLock_1_203 = null;
        return _containerInstanceFieldInstallationDateProvider_1_202;
    }

    /// <summary>
    /// Returns this container's single InstallationSourceManager.
    /// </summary>
    private global::DeepL.Models.App.InstallationSourceManager GetContainerInstanceInstallationSourceManager_27_0()
    {
        if (_containerInstanceFieldInstallationSourceManager_1_30 is not null) return _containerInstanceFieldInstallationSourceManager_1_30;
        var containerInstanceLock_1_31 = _containerInstanceLock_1_31;
        containerInstanceLock_1_31?.Wait();
        try
        {
            if (_containerInstanceFieldInstallationSourceManager_1_30 is not null) return _containerInstanceFieldInstallationSourceManager_1_30;
            global::System.Collections.Generic.List<object> list_27_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_27_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Models.App.InstallationSourceManager\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // DIE_Factory_ProgramArguments is passed without a call, so the manager gets its
                // value as read at first creation.
                global::DeepL.Models.App.InstallationSourceManager localReturnValue_27_0 = new global::DeepL.Models.App.InstallationSourceManager(DIE_Factory_ProgramArguments, GetContainerInstanceAppSpecificPaths_87_0(), GetContainerInstanceFileSystem_106_0(), GetContainerInstanceLogger_34_0());
                concurrentStack_27_0.Push(localReturnValue_27_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Models.App.InstallationSourceManager\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_27_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_27_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldInstallationSourceManager_1_30 = localReturnValue_27_0;
            }
            catch (global::System.Exception e_27_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_27_0, concurrentStack_27_0, list_27_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_31?.Release();
        }
        _containerInstanceLock_1_31 = null;
        return _containerInstanceFieldInstallationSourceManager_1_30;
    }

    /// <summary>
    /// Returns this container's single InstallerViewModel, built from thirteen dependencies.
    /// </summary>
    private global::DeepL.ViewModels.Installer.InstallerViewModel GetContainerInstanceInstallerViewModel_158_0()
    {
        if (_containerInstanceFieldInstallerViewModel_1_200 is not null) return _containerInstanceFieldInstallerViewModel_1_200;
        var containerInstanceLock_1_201 = _containerInstanceLock_1_201;
        containerInstanceLock_1_201?.Wait();
        try
        {
            if (_containerInstanceFieldInstallerViewModel_1_200 is not null) return _containerInstanceFieldInstallerViewModel_1_200;
            global::System.Collections.Generic.List<object> list_158_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_158_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Installer.InstallerViewModel\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The statistic sender factory is not resolved here; the lazy resolves it on its
                // first Value read. Because the lambda calls the container getter directly, that
                // resolution is counted and guarded by the getter itself, not by a wrapper.
                global::System.Lazy<global::DeepL.Models.Statistics.IStatisticSenderFactory> lazy_158_1 = new global::System.Lazy<global::DeepL.Models.Statistics.IStatisticSenderFactory>(() => GetContainerInstanceStatisticSenderFactory_151_0());
                // The registry manager getter is shared with InstallationDateProvider and
                // DeepLSchemeHandlerHealer.
                global::DeepL.ViewModels.Installer.InstallerViewModel localReturnValue_158_0 = new global::DeepL.ViewModels.Installer.InstallerViewModel(GetContainerInstanceRouteConfiguration_206_0(), GetContainerInstanceInstallerHandling_252_0(), GetContainerInstanceTranslationHistoryHandling_130_0(), GetContainerInstanceLogger_34_0(), GetContainerInstanceDisplayExternalSites_134_0(), GetContainerInstanceAppSpecificPaths_87_0(), GetContainerInstanceFileSystem_106_0(), GetContainerInstanceInstanceIdRepository_120_0(), lazy_158_1, GetContainerInstanceAppInfo_45_0(), GetContainerInstanceRegistryManager_208_0(), GetContainerInstanceAppConfigurationRegistry_30_0(), GetContainerInstanceAppConfiguration_29_0());
                concurrentStack_158_0.Push(localReturnValue_158_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Installer.InstallerViewModel\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_158_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_158_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldInstallerViewModel_1_200 = localReturnValue_158_0;
            }
            catch (global::System.Exception e_158_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_158_0, concurrentStack_158_0, list_158_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_201?.Release();
        }
        _containerInstanceLock_1_201 = null;
        return _containerInstanceFieldInstallerViewModel_1_200;
    }

    /// <summary>
    /// Returns this container's single MainWindowMinimizedObserver, built from the main window
    /// state view model.
    /// </summary>
    private global::DeepL.ViewModels.MainWindow.MainWindowMinimizedObserver GetContainerInstanceMainWindowMinimizedObserver_232_0()
    {
        if (_containerInstanceFieldMainWindowMinimizedObserver_1_270 is not null) return _containerInstanceFieldMainWindowMinimizedObserver_1_270;
        var containerInstanceLock_1_271 = _containerInstanceLock_1_271;
        containerInstanceLock_1_271?.Wait();
        try
        {
            if (_containerInstanceFieldMainWindowMinimizedObserver_1_270 is not null) return _containerInstanceFieldMainWindowMinimizedObserver_1_270;
            global::System.Collections.Generic.List<object> list_232_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_232_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MainWindow.MainWindowMinimizedObserver\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.ViewModels.MainWindow.MainWindowMinimizedObserver localReturnValue_232_0 = new global::DeepL.ViewModels.MainWindow.MainWindowMinimizedObserver(GetContainerInstanceMainWindowStateViewModel_124_0());
                concurrentStack_232_0.Push(localReturnValue_232_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MainWindow.MainWindowMinimizedObserver\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_232_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_232_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldMainWindowMinimizedObserver_1_270 = localReturnValue_232_0;
            }
            catch (global::System.Exception e_232_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_232_0, concurrentStack_232_0, list_232_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_271?.Release();
        }
        _containerInstanceLock_1_271 = null;
        return _containerInstanceFieldMainWindowMinimizedObserver_1_270;
    }

    /// <summary>
    /// Returns this container's single RunMode. It has a parameterless constructor, so after the
    /// first call this getter never resolves anything else.
    /// </summary>
    private global::DeepL.Utilities.Environment.RunMode GetContainerInstanceRunMode_162_0()
    {
        if (_containerInstanceFieldRunMode_1_208 is not null) return _containerInstanceFieldRunMode_1_208;
        var containerInstanceLock_1_209 = _containerInstanceLock_1_209;
        containerInstanceLock_1_209?.Wait();
        try
        {
            if (_containerInstanceFieldRunMode_1_208 is not null) return _containerInstanceFieldRunMode_1_208;
            global::System.Collections.Generic.List<object> list_162_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_162_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Environment.RunMode\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Environment.RunMode localReturnValue_162_0 = new global::DeepL.Utilities.Environment.RunMode();
                concurrentStack_162_0.Push(localReturnValue_162_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Environment.RunMode\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_162_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_162_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldRunMode_1_208 = localReturnValue_162_0;
            }
            catch (global::System.Exception e_162_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_162_0, concurrentStack_162_0, list_162_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_209?.Release();
        }
        _containerInstanceLock_1_209 = null;
        return _containerInstanceFieldRunMode_1_208;
    }

    /// <summary>
    /// Returns this container's single ShortcutStatusChanger. It uses the same options repository
    /// getter as AccountPreferencesHandling.
    /// </summary>
    private global::DeepL.Persistence.Option.ShortcutStatusChanger GetContainerInstanceShortcutStatusChanger_128_0()
    {
        if (_containerInstanceFieldShortcutStatusChanger_1_168 is not null) return _containerInstanceFieldShortcutStatusChanger_1_168;
        var containerInstanceLock_1_169 = _containerInstanceLock_1_169;
        containerInstanceLock_1_169?.Wait();
        try
        {
            if (_containerInstanceFieldShortcutStatusChanger_1_168 is not null) return _containerInstanceFieldShortcutStatusChanger_1_168;
            global::System.Collections.Generic.List<object> list_128_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_128_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.Option.ShortcutStatusChanger\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Persistence.Option.ShortcutStatusChanger localReturnValue_128_0 = new global::DeepL.Persistence.Option.ShortcutStatusChanger(GetContainerInstanceOptionsRepository_107_0());
                concurrentStack_128_0.Push(localReturnValue_128_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.Option.ShortcutStatusChanger\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_128_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_128_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldShortcutStatusChanger_1_168 = localReturnValue_128_0;
            }
            catch (global::System.Exception e_128_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_128_0, concurrentStack_128_0, list_128_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_169?.Release();
        }
        _containerInstanceLock_1_169 = null;
        return _containerInstanceFieldShortcutStatusChanger_1_168;
    }

    /// <summary>
    /// Returns this container's single TextTranslatorStore, built from the text translator
    /// configuration handling.
    /// </summary>
    private global::DeepL.ViewModels.Translator.TextTranslatorStore GetContainerInstanceTextTranslatorStore_227_0()
    {
        if (_containerInstanceFieldTextTranslatorStore_1_266 is not null) return _containerInstanceFieldTextTranslatorStore_1_266;
        var containerInstanceLock_1_267 = _containerInstanceLock_1_267;
        containerInstanceLock_1_267?.Wait();
        try
        {
            if (_containerInstanceFieldTextTranslatorStore_1_266 is not null) return _containerInstanceFieldTextTranslatorStore_1_266;
            global::System.Collections.Generic.List<object> list_227_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_227_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Translator.TextTranslatorStore\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.ViewModels.Translator.TextTranslatorStore localReturnValue_227_0 = new global::DeepL.ViewModels.Translator.TextTranslatorStore(GetContainerInstanceTextTranslatorConfigurationHandling_222_0());
                concurrentStack_227_0.Push(localReturnValue_227_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Translator.TextTranslatorStore\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_227_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_227_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldTextTranslatorStore_1_266 = localReturnValue_227_0;
            }
            catch (global::System.Exception e_227_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_227_0, concurrentStack_227_0, list_227_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_267?.Release();
        }
        _containerInstanceLock_1_267 = null;
        return _containerInstanceFieldTextTranslatorStore_1_266;
    }

    /// <summary>
    /// Returns this container's single TextTranslatorViewModel. TranslationRequestHandler and the
    /// text translator keyboard handler both receive it.
    /// </summary>
    private global::DeepL.ViewModels.Translator.Browser.TextTranslatorViewModel GetContainerInstanceTextTranslatorViewModel_60_0()
    {
        if (_containerInstanceFieldTextTranslatorViewModel_1_92 is not null) return _containerInstanceFieldTextTranslatorViewModel_1_92;
        var containerInstanceLock_1_93 = _containerInstanceLock_1_93;
        containerInstanceLock_1_93?.Wait();
        try
        {
            if (_containerInstanceFieldTextTranslatorViewModel_1_92 is not null) return _containerInstanceFieldTextTranslatorViewModel_1_92;
            global::System.Collections.Generic.List<object> list_60_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_60_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Translator.Browser.TextTranslatorViewModel\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The write view model is resolved on the lazy's first Value read. It is never
                // resolved during this constructor.
                global::System.Lazy<global::DeepL.ViewModels.Write.Bridge.IWriteViewModel> lazy_60_1 = new global::System.Lazy<global::DeepL.ViewModels.Write.Bridge.IWriteViewModel>(() => GetContainerInstanceWriteViewModel_70_0());
                // TextPaster receives the ClipboardReaderWriter getter twice. That getter caches,
                // so both arguments are the same instance. The manage-main-window and logger
                // getters are also passed more than once. The decorator, paster, NativeMethods,
                // post processor and footer provider are created inline, and only the view model
                // is put on this stack.
                global::DeepL.ViewModels.Translator.Browser.TextTranslatorViewModel localReturnValue_60_0 = new global::DeepL.ViewModels.Translator.Browser.TextTranslatorViewModel(GetContainerInstanceTextTranslatorRouteConfiguration_138_0(), GetContainerInstanceDeveloperOptions_66_0(), GetContainerInstanceCurrentTextsViewModel_40_0(), GetContainerInstanceUiThemingViewModel_139_0(), GetContainerInstanceCurrentUser_44_0(), GetContainerInstanceSessionManager_111_0(), GetContainerInstanceApp_26_0(), GetContainerInstanceDispatcherSchedulerOwner_49_0(), GetContainerInstanceTextTranslatorBridge_132_0(), new global::DeepL.Models.Browser.TextPasterLoggingDecorator(new global::DeepL.Models.Browser.TextPaster(GetContainerInstanceClipboardReaderWriter_239_0(), GetContainerInstanceClipboardReaderWriter_239_0(), new global::DeepL.Utilities.Native.NativeMethods(), new global::DeepL.Models.Browser.TextPostProcessor(GetContainerInstanceCurrentUserFeatures_64_0(), new global::DeepL.Models.Browser.FooterTextProvider()), GetContainerInstanceLogger_34_0()), GetContainerInstanceLogger_34_0()), GetContainerInstanceManageMainWindow_51_0(), GetContainerInstanceLogger_34_0(), GetContainerInstanceEventAggregator_61_0(), GetContainerInstanceManageMainWindow_51_0(), lazy_60_1, GetContainerInstanceDisplayExternalSites_134_0(), GetContainerInstanceFeatureIntroductionDisplayTrigger_140_0());
                concurrentStack_60_0.Push(localReturnValue_60_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Translator.Browser.TextTranslatorViewModel\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_60_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_60_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldTextTranslatorViewModel_1_92 = localReturnValue_60_0;
            }
            catch (global::System.Exception e_60_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_60_0, concurrentStack_60_0, list_60_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_93?.Release();
        }
        _containerInstanceLock_1_93 = null;
        return _containerInstanceFieldTextTranslatorViewModel_1_92;
    }

    /// <summary>
    /// Returns this container's single TranslationHistoryConsent.
    /// </summary>
    private global::DeepL.Persistence.TranslationHistory.TranslationHistoryConsent GetContainerInstanceTranslationHistoryConsent_131_0()
    {
        if (_containerInstanceFieldTranslationHistoryConsent_1_172 is not null) return _containerInstanceFieldTranslationHistoryConsent_1_172;
        var containerInstanceLock_1_173 = _containerInstanceLock_1_173;
        containerInstanceLock_1_173?.Wait();
        try
        {
            if (_containerInstanceFieldTranslationHistoryConsent_1_172 is not null) return _containerInstanceFieldTranslationHistoryConsent_1_172;
            global::System.Collections.Generic.List<object> list_131_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_131_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.TranslationHistory.TranslationHistoryConsent\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The consent database repository is created inline from the app paths and is not
                // pushed here. Only the consent object goes onto the stack.
                global::DeepL.Persistence.TranslationHistory.TranslationHistoryConsent localReturnValue_131_0 = new global::DeepL.Persistence.TranslationHistory.TranslationHistoryConsent(new global::DeepL.Persistence.TranslationHistory.TranslationHistoryUserConsentDatabaseRepository(GetContainerInstanceAppSpecificPaths_87_0()), GetContainerInstanceLogger_34_0());
                concurrentStack_131_0.Push(localReturnValue_131_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.TranslationHistory.TranslationHistoryConsent\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_131_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_131_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldTranslationHistoryConsent_1_172 = localReturnValue_131_0;
            }
            catch (global::System.Exception e_131_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_131_0, concurrentStack_131_0, list_131_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_173?.Release();
        }
        _containerInstanceLock_1_173 = null;
        return _containerInstanceFieldTranslationHistoryConsent_1_172;
    }

    /// <summary>
    /// Returns this container's single TranslationHistoryHandling.
    /// </summary>
    private global::DeepL.Persistence.TranslationHistory.TranslationHistoryHandling GetContainerInstanceTranslationHistoryHandling_130_0()
    {
        if (_containerInstanceFieldTranslationHistoryHandling_1_170 is not null) return _containerInstanceFieldTranslationHistoryHandling_1_170;
        var containerInstanceLock_1_171 = _containerInstanceLock_1_171;
        containerInstanceLock_1_171?.Wait();
        try
        {
            if (_containerInstanceFieldTranslationHistoryHandling_1_170 is not null) return _containerInstanceFieldTranslationHistoryHandling_1_170;
            global::System.Collections.Generic.List<object> list_130_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_130_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.TranslationHistory.TranslationHistoryHandling\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Each call with a Guid builds a new repository. Nothing here caches per Guid, so
                // two calls with the same Guid give two repositories, each registered with its own
                // stack and list.
                global::System.Func<global::System.Guid, global::DeepL.Persistence.TranslationHistory.ITranslationHistoryDatabaseRepository> func_130_1 = (guid_130_1) =>
                {
                    global::System.Collections.Generic.List<object> list_130_1_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_130_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.TranslationHistory.ITranslationHistoryDatabaseRepository\u0022 instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The Guid is passed through unchanged, followed by this call's stack and
                        // list.
                        global::DeepL.Persistence.TranslationHistory.ITranslationHistoryDatabaseRepository localReturnValue_130_1_2 = CreateITranslationHistoryDatabaseRepository_272_3(guid_130_1, concurrentStack_130_1_0, list_130_1_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.TranslationHistory.ITranslationHistoryDatabaseRepository\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_130_1_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_130_1_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_130_1_2;
                    }
                    catch (global::System.Exception e_130_1_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_130_1_3, concurrentStack_130_1_0, list_130_1_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                };
                // GetContainerInstanceTranslationHistoryConsent_131_0 takes lock 173 while lock
                // 171 is held here.
                global::DeepL.Persistence.TranslationHistory.TranslationHistoryHandling localReturnValue_130_0 = new global::DeepL.Persistence.TranslationHistory.TranslationHistoryHandling(func_130_1, GetContainerInstanceTranslationHistoryConsent_131_0(), GetContainerInstanceCurrentUser_44_0(), GetContainerInstanceDateTimeOffsetSource_114_0(), GetContainerInstanceLogger_34_0());
                concurrentStack_130_0.Push(localReturnValue_130_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Persistence.TranslationHistory.TranslationHistoryHandling\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_130_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_130_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldTranslationHistoryHandling_1_170 = localReturnValue_130_0;
            }
            catch (global::System.Exception e_130_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_130_0, concurrentStack_130_0, list_130_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_171?.Release();
        }
        _containerInstanceLock_1_171 = null;
        return _containerInstanceFieldTranslationHistoryHandling_1_170;
    }

    /// <summary>
    /// Returns this container's single TranslationHistoryViewModel. Building it holds lock 91 while
    /// the handling getter takes 171 and the consent getter takes 173.
    /// </summary>
    private global::DeepL.ViewModels.TranslationHistory.TranslationHistoryViewModel GetContainerInstanceTranslationHistoryViewModel_59_0()
    {
        if (_containerInstanceFieldTranslationHistoryViewModel_1_90 is not null) return _containerInstanceFieldTranslationHistoryViewModel_1_90;
        var containerInstanceLock_1_91 = _containerInstanceLock_1_91;
        containerInstanceLock_1_91?.Wait();
        try
        {
            if (_containerInstanceFieldTranslationHistoryViewModel_1_90 is not null) return _containerInstanceFieldTranslationHistoryViewModel_1_90;
            global::System.Collections.Generic.List<object> list_59_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_59_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.TranslationHistory.TranslationHistoryViewModel\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // A new item view model is built for each history item passed in. Each one has its
                // own list and stack.
                global::System.Func<global::DeepL.Models.TranslationHistory.TranslationHistoryItem, global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModel> func_59_1 = (translationHistoryItem_59_1) =>
                {
                    global::System.Collections.Generic.List<object> list_59_1_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_59_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModel\u0022 instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The item is passed through unchanged, followed by this call's stack and
                        // list.
                        global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModel localReturnValue_59_1_2 = CreateITranslationHistoryItemViewModel_177_3(translationHistoryItem_59_1, concurrentStack_59_1_0, list_59_1_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModel\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_59_1_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_59_1_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_59_1_2;
                    }
                    catch (global::System.Exception e_59_1_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_59_1_3, concurrentStack_59_1_0, list_59_1_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                };
                // The position provider is created on the first Value read, at most once per lazy.
                // Like every Func-built Lazy, it caches a failure and rethrows it on later reads.
                global::System.Lazy<global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModelPositionProvider> lazy_59_2 = new global::System.Lazy<global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModelPositionProvider>(new global::System.Func<global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModelPositionProvider>(() =>
                {
                    global::System.Collections.Generic.List<object> list_59_2_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_59_2_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModelPositionProvider\u0022 instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModelPositionProvider localReturnValue_59_2_2 = CreateITranslationHistoryItemViewModelPositionProvider_178_2(concurrentStack_59_2_0, list_59_2_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryItemViewModelPositionProvider\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_59_2_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_59_2_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_59_2_2;
                    }
                    catch (global::System.Exception e_59_2_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_59_2_3, concurrentStack_59_2_0, list_59_2_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }));
                // MessageBoxButtonInfoFactory and HiddenMenuAvailable are created inline and are
                // not pushed. The texts view model getter is passed twice.
                global::DeepL.ViewModels.TranslationHistory.TranslationHistoryViewModel localReturnValue_59_0 = new global::DeepL.ViewModels.TranslationHistory.TranslationHistoryViewModel(func_59_1, GetContainerInstanceTranslationHistoryHandling_130_0(), GetContainerInstanceTranslationHistoryConsent_131_0(), GetContainerInstanceCurrentUser_44_0(), GetContainerInstanceDispatcherSchedulerOwner_49_0(), GetContainerInstanceAppIndependentSchedulersOwner_46_0(), GetContainerInstanceTextTranslatorBridge_132_0(), GetContainerInstanceManageMainWindow_51_0(), GetContainerInstanceDisplayMessageBox_133_0(), new global::DeepL.ViewModels.Dialogs.Display.MessageBoxButtonInfoFactory(GetContainerInstanceCurrentTextsViewModel_40_0()), GetContainerInstanceDisplayExternalSites_134_0(), GetContainerInstanceDeveloperOptions_66_0(), new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0()), GetContainerInstanceEventAggregator_61_0(), GetContainerInstanceCurrentTextsViewModel_40_0(), GetContainerInstanceDateTimeOffsetSource_114_0(), GetContainerInstanceSystemTimeObserver_135_0(), lazy_59_2, GetContainerInstanceDisplayPreferencesView_137_0(), GetContainerInstanceLogger_34_0(), GetContainerInstanceFeatureUsageHistory_68_0(), GetContainerInstanceMainWindowActivationObserver_52_0());
                concurrentStack_59_0.Push(localReturnValue_59_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.TranslationHistory.TranslationHistoryViewModel\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_59_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_59_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldTranslationHistoryViewModel_1_90 = localReturnValue_59_0;
            }
            catch (global::System.Exception e_59_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_59_0, concurrentStack_59_0, list_59_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_91?.Release();
        }
        _containerInstanceLock_1_91 = null;
        return _containerInstanceFieldTranslationHistoryViewModel_1_90;
    }

    /// <summary>
    /// Returns this container's single TranslationRequestHandler. Lock 97 is held while the text
    /// translator view model getter takes lock 93.
    /// </summary>
    private global::DeepL.ViewModels.Translator.Browser.TranslationRequestHandler GetContainerInstanceTranslationRequestHandler_62_0()
    {
        if (_containerInstanceFieldTranslationRequestHandler_1_96 is not null) return _containerInstanceFieldTranslationRequestHandler_1_96;
        var containerInstanceLock_1_97 = _containerInstanceLock_1_97;
        containerInstanceLock_1_97?.Wait();
        try
        {
            if (_containerInstanceFieldTranslationRequestHandler_1_96 is not null) return _containerInstanceFieldTranslationRequestHandler_1_96;
            global::System.Collections.Generic.List<object> list_62_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_62_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Translator.Browser.TranslationRequestHandler\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.ViewModels.Translator.Browser.TranslationRequestHandler localReturnValue_62_0 = new global::DeepL.ViewModels.Translator.Browser.TranslationRequestHandler(GetContainerInstanceTextTranslatorViewModel_60_0());
                concurrentStack_62_0.Push(localReturnValue_62_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Translator.Browser.TranslationRequestHandler\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_62_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_62_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldTranslationRequestHandler_1_96 = localReturnValue_62_0;
            }
            catch (global::System.Exception e_62_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_62_0, concurrentStack_62_0, list_62_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_97?.Release();
        }
        _containerInstanceLock_1_97 = null;
        return _containerInstanceFieldTranslationRequestHandler_1_96;
    }

    /// <summary>
    /// Returns this container's single UiThemeApplier. Lock 279 is held while the App getter takes
    /// lock 29.
    /// </summary>
    private global::DeepL.Views.Ui.Themes.UiThemeApplier GetContainerInstanceUiThemeApplier_240_0()
    {
        if (_containerInstanceFieldUiThemeApplier_1_278 is not null) return _containerInstanceFieldUiThemeApplier_1_278;
        var containerInstanceLock_1_279 = _containerInstanceLock_1_279;
        containerInstanceLock_1_279?.Wait();
        try
        {
            if (_containerInstanceFieldUiThemeApplier_1_278 is not null) return _containerInstanceFieldUiThemeApplier_1_278;
            global::System.Collections.Generic.List<object> list_240_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_240_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Ui.Themes.UiThemeApplier\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Views.Ui.Themes.UiThemeApplier localReturnValue_240_0 = new global::DeepL.Views.Ui.Themes.UiThemeApplier(GetContainerInstanceApp_26_0());
                concurrentStack_240_0.Push(localReturnValue_240_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Ui.Themes.UiThemeApplier\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_240_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_240_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldUiThemeApplier_1_278 = localReturnValue_240_0;
            }
            catch (global::System.Exception e_240_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_240_0, concurrentStack_240_0, list_240_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_279?.Release();
        }
        _containerInstanceLock_1_279 = null;
        return _containerInstanceFieldUiThemeApplier_1_278;
    }

    /// <summary>
    /// Returns this container's single App. The text translator view model and the theme applier
    /// call back into this getter.
    /// </summary>
    private global::DeepL.Views.App GetContainerInstanceApp_26_0()
    {
        if (_containerInstanceFieldApp_1_28 is not null) return _containerInstanceFieldApp_1_28;
        var containerInstanceLock_1_29 = _containerInstanceLock_1_29;
        containerInstanceLock_1_29?.Wait();
        try
        {
            if (_containerInstanceFieldApp_1_28 is not null) return _containerInstanceFieldApp_1_28;
            global::System.Collections.Generic.List<object> list_26_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_26_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.App\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // DIE_ConstrParams_ZeroInstallInstaller produces the string through an out
                // parameter. That string is only used for the IPC pipe configuration below.
                DIE_ConstrParams_ZeroInstallInstaller(out string string_26_1, DIE_Factory_Program);
                // The IPC facade and its pipe, reader/writer and config objects are created inline
                // for this App alone and are not put on the stack.
                global::DeepL.Utilities.Ipc.IpcFacade ipcFacade_26_2 = new global::DeepL.Utilities.Ipc.IpcFacade(new global::DeepL.Utilities.Ipc.IpcPipeFactory(new global::DeepL.Utilities.Ipc.IpcPipeConfig(string_26_1)), new global::DeepL.Utilities.Ipc.IpcReaderWriterFactory(), GetContainerInstanceLogger_34_0());
                // The dispatcher scheduler is wrapped in a Lazy, so the listener only resolves it
                // when it first needs it.
                global::DeepL.ViewModels.Messages.IpcListener ipcListener_26_3 = new global::DeepL.ViewModels.Messages.IpcListener(ipcFacade_26_2, GetContainerInstanceAppIndependentSchedulersOwner_46_0(), new global::System.Lazy<global::DeepL.Utilities.Scheduling.IHaveMainScheduler>(() => GetContainerInstanceDispatcherSchedulerOwner_49_0()), GetContainerInstanceEventAggregator_61_0());
                // AppViewModel is created inline with the shared event aggregator, so it sees the
                // same events as the IPC listener.
                global::DeepL.ViewModels.App.AppViewModel appViewModel_26_4 = new global::DeepL.ViewModels.App.AppViewModel(GetContainerInstanceSessionManager_111_0(), GetContainerInstanceEventAggregator_61_0(), GetContainerInstanceFeatureUsageHistory_68_0(), GetContainerInstanceStatisticHub_81_0());
                // Lazy<T> built from a Func uses ExecutionAndPublication, so the factory runs at
                // most once even when Value is read from several threads at once. If the factory
                // throws, for example the ObjectDisposedException below after disposal began, Lazy
                // caches that exception and rethrows it on every later Value.
                global::System.Lazy<global::DeepL.Utilities.Logging.ILogger> lazy_26_5 = new global::System.Lazy<global::DeepL.Utilities.Logging.ILogger>(new global::System.Func<global::DeepL.Utilities.Logging.ILogger>(() =>
                {
                    // The factory gets its own list and stack because it may run long after App
                    // was built. What it creates is then tracked separately from App's resolution.
                    global::System.Collections.Generic.List<object> list_26_5_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_26_5_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    // This check applies when Value is first read, not when App is built. A
                    // disposal in between makes that first read fail, and the cached exception
                    // makes every later read fail as well.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Logging.ILogger\u0022 instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.Utilities.Logging.ILogger localReturnValue_26_5_2 = CreateILogger_152_2(concurrentStack_26_5_0, list_26_5_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Logging.ILogger\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_26_5_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_26_5_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_26_5_2;
                    }
                    catch (global::System.Exception e_26_5_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_26_5_3, concurrentStack_26_5_0, list_26_5_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }));
                // This follows the same lazy pattern as the logger: the CEF initializer is
                // resolved on first Value and tracked by its own stack and list.
                global::System.Lazy<global::DeepL.Views.Browser.Initialization.CefInitializer> lazy_26_6 = new global::System.Lazy<global::DeepL.Views.Browser.Initialization.CefInitializer>(new global::System.Func<global::DeepL.Views.Browser.Initialization.CefInitializer>(() =>
                {
                    global::System.Collections.Generic.List<object> list_26_6_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_26_6_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Browser.Initialization.CefInitializer\u0022 instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.Views.Browser.Initialization.CefInitializer localReturnValue_26_6_2 = CreateCefInitializer_153_2(concurrentStack_26_6_0, list_26_6_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Browser.Initialization.CefInitializer\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_26_6_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_26_6_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_26_6_2;
                    }
                    catch (global::System.Exception e_26_6_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_26_6_3, concurrentStack_26_6_0, list_26_6_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }));
                // The installer is resolved only on first Value, with the same disposed-check
                // rules as the other lazies.
                global::System.Lazy<global::DeepL.ViewModels.Installer.IInstaller> lazy_26_7 = new global::System.Lazy<global::DeepL.ViewModels.Installer.IInstaller>(new global::System.Func<global::DeepL.ViewModels.Installer.IInstaller>(() =>
                {
                    global::System.Collections.Generic.List<object> list_26_7_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_26_7_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Installer.IInstaller\u0022 instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.ViewModels.Installer.IInstaller localReturnValue_26_7_2 = CreateIInstaller_154_2(concurrentStack_26_7_0, list_26_7_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Installer.IInstaller\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_26_7_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_26_7_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_26_7_2;
                    }
                    catch (global::System.Exception e_26_7_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_26_7_3, concurrentStack_26_7_0, list_26_7_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }));
                // The main window starter is resolved only on first Value.
                global::System.Lazy<global::DeepL.Views.MainWindow.IStartMainWindow> lazy_26_8 = new global::System.Lazy<global::DeepL.Views.MainWindow.IStartMainWindow>(new global::System.Func<global::DeepL.Views.MainWindow.IStartMainWindow>(() =>
                {
                    global::System.Collections.Generic.List<object> list_26_8_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_26_8_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.MainWindow.IStartMainWindow\u0022 instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.Views.MainWindow.IStartMainWindow localReturnValue_26_8_2 = CreateIStartMainWindow_155_2(concurrentStack_26_8_0, list_26_8_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.MainWindow.IStartMainWindow\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_26_8_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_26_8_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_26_8_2;
                    }
                    catch (global::System.Exception e_26_8_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_26_8_3, concurrentStack_26_8_0, list_26_8_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }));
                // The assistant listener is resolved only on first Value.
                global::System.Lazy<global::DeepL.ViewModels.Assistant.IAssistantListener> lazy_26_9 = new global::System.Lazy<global::DeepL.ViewModels.Assistant.IAssistantListener>(new global::System.Func<global::DeepL.ViewModels.Assistant.IAssistantListener>(() =>
                {
                    global::System.Collections.Generic.List<object> list_26_9_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_26_9_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Assistant.IAssistantListener\u0022 instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.ViewModels.Assistant.IAssistantListener localReturnValue_26_9_2 = CreateIAssistantListener_156_2(concurrentStack_26_9_0, list_26_9_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Assistant.IAssistantListener\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_26_9_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_26_9_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_26_9_2;
                    }
                    catch (global::System.Exception e_26_9_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_26_9_3, concurrentStack_26_9_0, list_26_9_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }));
                // The tray icon display is resolved only on first Value.
                global::System.Lazy<global::DeepL.ViewModels.TrayIcon.IDisplayTrayIcon> lazy_26_10 = new global::System.Lazy<global::DeepL.ViewModels.TrayIcon.IDisplayTrayIcon>(new global::System.Func<global::DeepL.ViewModels.TrayIcon.IDisplayTrayIcon>(() =>
                {
                    global::System.Collections.Generic.List<object> list_26_10_1 = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_26_10_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.TrayIcon.IDisplayTrayIcon\u0022 instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.ViewModels.TrayIcon.IDisplayTrayIcon localReturnValue_26_10_2 = CreateIDisplayTrayIcon_157_2(concurrentStack_26_10_0, list_26_10_1);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.TrayIcon.IDisplayTrayIcon\u0022 instance anymore.");
                        }
                        _disposal_1_5.Push(concurrentStack_26_10_0);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(list_26_10_1);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localReturnValue_26_10_2;
                    }
                    catch (global::System.Exception e_26_10_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_26_10_3, concurrentStack_26_10_0, list_26_10_1);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                }));
                // None of the lazies has been evaluated when App is constructed. NativeMethods and
                // ExeStartFromUserDetector are created inline. The native messaging field is
                // passed with whatever value it holds at first creation.
                global::DeepL.Views.App localReturnValue_26_0 = new global::DeepL.Views.App(ipcListener_26_3, appViewModel_26_4, GetContainerInstanceAppInfo_45_0(), GetContainerInstanceEventAggregator_61_0(), DIE_Factory_Program, DIE_Factory_ProgramArguments, GetContainerInstanceCurrentTextsViewModel_40_0(), lazy_26_5, lazy_26_6, lazy_26_7, lazy_26_8, new global::DeepL.Utilities.Native.NativeMethods(), new global::DeepL.ViewModels.App.FileTranslation.ExeStartFromUserDetector(), GetContainerInstanceUiTestManager_97_0(), DIE_Factory_DisposeOnAppExit, GetContainerInstanceWindowFlowDirectionUpdater_98_0(), lazy_26_9, lazy_26_10, _initializedNativeMessagingCommunication_1_19);
                concurrentStack_26_0.Push(localReturnValue_26_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.App\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_26_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_26_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldApp_1_28 = localReturnValue_26_0;
            }
            catch (global::System.Exception e_26_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_26_0, concurrentStack_26_0, list_26_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_29?.Release();
        }
        _containerInstanceLock_1_29 = null;
        return _containerInstanceFieldApp_1_28;
    }

    /// <summary>
    /// The parameter order and the constructor's argument order differ. This method takes the host
    /// first and the window second, while the DeepLFocusHandler constructor takes the window first
    /// and the host second.
    /// </summary>
    private global::DeepL.Views.Browser.DeepLFocusHandler CreateDeepLFocusHandler_626_4(global::System.Windows.Forms.Integration.WindowsFormsHost windowsFormsHost_626_0, global::System.Windows.Window window_626_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_626_a, global::System.Collections.Generic.List<object> list_626_b)
    {
        global::DeepL.Views.Browser.DeepLFocusHandler localReturnValue_626 = new global::DeepL.Views.Browser.DeepLFocusHandler(window_626_1, windowsFormsHost_626_0, GetContainerInstanceDispatcherSchedulerOwner_49_0());
        concurrentStack_626_a.Push(localReturnValue_626);
        return localReturnValue_626;
    }

    /// <summary>
    /// Builds a new DocTransKeyboardHandler for the given browser. The same browser is passed to
    /// the handler and to the key-event raiser getter, which takes it as an argument.
    /// </summary>
    private global::DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler CreateDocTransKeyboardHandler_628_3(global::DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_628_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_628_a, global::System.Collections.Generic.List<object> list_628_b)
    {
        global::DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler localReturnValue_628 = new global::DeepL.Views.DocTrans.Browser.DocTransKeyboardHandler(iDeepLBrowser_628_0, GetContainerInstanceDisplayHiddenMenu_486_0(), GetContainerInstanceCefToWpfKeyEventRaiser_693_1(iDeepLBrowser_628_0), new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0()), GetContainerInstanceBrowserDeveloperToolsAvailable_250_0(), GetContainerInstanceDocTransViewModel_573_0());
        return localReturnValue_628;
    }

    /// <summary>
    /// Builds a new TextTranslatorKeyboardHandler. The view model argument is the container's
    /// single text translator view model.
    /// </summary>
    private global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler CreateTextTranslatorKeyboardHandler_622_3(global::DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_622_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_622_a, global::System.Collections.Generic.List<object> list_622_b)
    {
        global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler localReturnValue_622 = new global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler(iDeepLBrowser_622_0, GetContainerInstanceDisplayHiddenMenu_486_0(), new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0()), GetContainerInstanceBrowserDeveloperToolsAvailable_250_0(), GetContainerInstanceTextTranslatorViewModel_60_0(), GetContainerInstanceCefToWpfKeyEventRaiser_693_1(iDeepLBrowser_622_0));
        return localReturnValue_622;
    }

    /// <summary>
    /// Builds a new WriteKeyboardHandler. It gets the same hidden-menu and developer-tools getters
    /// as the other two keyboard handlers.
    /// </summary>
    private global::DeepL.Views.Write.Browser.WriteKeyboardHandler CreateWriteKeyboardHandler_627_3(global::DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_627_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_627_a, global::System.Collections.Generic.List<object> list_627_b)
    {
        global::DeepL.Views.Write.Browser.WriteKeyboardHandler localReturnValue_627 = new global::DeepL.Views.Write.Browser.WriteKeyboardHandler(iDeepLBrowser_627_0, GetContainerInstanceDisplayHiddenMenu_486_0(), new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0()), GetContainerInstanceBrowserDeveloperToolsAvailable_250_0(), GetContainerInstanceWriteViewModel_70_0(), GetContainerInstanceCefToWpfKeyEventRaiser_693_1(iDeepLBrowser_627_0));
        return localReturnValue_627;
    }

    /// <summary>
    /// Every call returns what the container-level hidden menu getter returns. This method pushes
    /// nothing onto the caller's stack.
    /// </summary>
    private global::DeepL.ViewModels.HiddenMenu.IHiddenMenuViewModel CreateIHiddenMenuViewModel_619_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_619_a, global::System.Collections.Generic.List<object> list_619_b)
    {
        global::DeepL.ViewModels.HiddenMenu.HiddenMenuViewModel localReturnValue_619 = GetContainerInstanceHiddenMenuViewModel_660_0();
        return localReturnValue_619;
    }

    /// <summary>
    /// Builds a new HiddenMenuWindow around the given view model. Each window gets a new
    /// notification presenter and a new experiment view whose resources provider is the container's
    /// App.
    /// </summary>
    private global::DeepL.Views.HiddenMenu.HiddenMenuWindow CreateHiddenMenuWindow_618_3(global::DeepL.ViewModels.HiddenMenu.IHiddenMenuViewModel iHiddenMenuViewModel_618_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_618_a, global::System.Collections.Generic.List<object> list_618_b)
    {
        // Each audio view is built by its own call with its own list and stack. The audio view
        // model is passed through unchanged.
        global::System.Func<global::DeepL.ViewModels.HiddenMenu.Audio.IHiddenMenuAudioViewModel, global::DeepL.Views.HiddenMenu.Audio.HiddenMenuAudioView> func_618_1 = (iHiddenMenuAudioViewModel_618_1) =>
        {
            global::System.Collections.Generic.List<object> list_618_1_1 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_618_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.HiddenMenu.Audio.HiddenMenuAudioView\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Views.HiddenMenu.Audio.HiddenMenuAudioView localReturnValue_618_1_2 = CreateHiddenMenuAudioView_715_3(iHiddenMenuAudioViewModel_618_1, concurrentStack_618_1_0, list_618_1_1);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.HiddenMenu.Audio.HiddenMenuAudioView\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_618_1_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_618_1_1);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return localReturnValue_618_1_2;
            }
            catch (global::System.Exception e_618_1_3)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_618_1_3, concurrentStack_618_1_0, list_618_1_1);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        };
        // The initializer sets AppResourcesProvider after the provider's constructor has returned.
        global::DeepL.Views.HiddenMenu.HiddenMenuWindow localReturnValue_618 = new global::DeepL.Views.HiddenMenu.HiddenMenuWindow(iHiddenMenuViewModel_618_0, new global::DeepL.Utilities.Process.ProcessHelper(GetContainerInstanceFileSystem_106_0(), GetContainerInstanceLogger_34_0()), GetContainerInstanceDispatcherSchedulerOwner_49_0(), new global::DeepL.Views.Notifications.NotificationPresenter(GetContainerInstanceDispatcherSchedulerOwner_49_0(), GetContainerInstanceNotificationsViewModel_445_0(), GetContainerInstanceCurrentTextsViewModel_40_0()), new global::DeepL.Views.HiddenMenu.HiddenMenuExperimentView(new global::DeepL.Views.Ui.Themes.AppSpecificResourcesProvider() { AppResourcesProvider = GetContainerInstanceApp_26_0() }), func_618_1);
        concurrentStack_618_a.Push(localReturnValue_618);
        return localReturnValue_618;
    }

    /// <summary>
    /// Builds a new HttpClientBuild for the given configuration. It receives three factories, each
    /// of which wraps an HttpMessageHandler it is given.
    /// </summary>
    private global::DeepL.Rpc.Http.IHttpClientBuild CreateIHttpClientBuild_597_3(global::DeepL.Rpc.Http.HttpClientBuilderConfiguration httpClientBuilderConfiguration_597_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_597_a, global::System.Collections.Generic.List<object> list_597_b)
    {
        // Each call builds a new access-token delegate around the handler passed in.
        global::System.Func<global::System.Net.Http.HttpMessageHandler, global::DeepL.Rpc.Interceptors.HttpClientAccessTokenDelegate> func_597_1 = (httpMessageHandler_597_1) =>
        {
            global::System.Collections.Generic.List<object> list_597_1_1 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_597_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Rpc.Interceptors.HttpClientAccessTokenDelegate\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Rpc.Interceptors.HttpClientAccessTokenDelegate localReturnValue_597_1_2 = CreateHttpClientAccessTokenDelegate_705_3(httpMessageHandler_597_1, concurrentStack_597_1_0, list_597_1_1);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Rpc.Interceptors.HttpClientAccessTokenDelegate\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_597_1_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_597_1_1);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return localReturnValue_597_1_2;
            }
            catch (global::System.Exception e_597_1_3)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_597_1_3, concurrentStack_597_1_0, list_597_1_1);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        };
        // Each call builds a new user-agent delegate from the string and the handler, in that
        // order.
        global::System.Func<string, global::System.Net.Http.HttpMessageHandler, global::DeepL.Rpc.Interceptors.HttpClientCustomUserAgentDelegate> func_597_2 = (string_597_2, httpMessageHandler_597_2) =>
        {
            global::System.Collections.Generic.List<object> list_597_2_1 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_597_2_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Rpc.Interceptors.HttpClientCustomUserAgentDelegate\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Rpc.Interceptors.HttpClientCustomUserAgentDelegate localReturnValue_597_2_2 = CreateHttpClientCustomUserAgentDelegate_704_4(string_597_2, httpMessageHandler_597_2, concurrentStack_597_2_0, list_597_2_1);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Rpc.Interceptors.HttpClientCustomUserAgentDelegate\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_597_2_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_597_2_1);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return localReturnValue_597_2_2;
            }
            catch (global::System.Exception e_597_2_3)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_597_2_3, concurrentStack_597_2_0, list_597_2_1);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        };
        // Each call builds a new logging delegate from the severity and the handler, in that
        // order.
        global::System.Func<global::DeepL.Utilities.Logging.Severity, global::System.Net.Http.HttpMessageHandler, global::DeepL.Rpc.Interceptors.HttpClientLoggingDelegate> func_597_3 = (severity_597_3, httpMessageHandler_597_3) =>
        {
            global::System.Collections.Generic.List<object> list_597_3_1 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_597_3_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Rpc.Interceptors.HttpClientLoggingDelegate\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Rpc.Interceptors.HttpClientLoggingDelegate localReturnValue_597_3_2 = CreateHttpClientLoggingDelegate_703_4(severity_597_3, httpMessageHandler_597_3, concurrentStack_597_3_0, list_597_3_1);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Rpc.Interceptors.HttpClientLoggingDelegate\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_597_3_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_597_3_1);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return localReturnValue_597_3_2;
            }
            catch (global::System.Exception e_597_3_3)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_597_3_3, concurrentStack_597_3_0, list_597_3_1);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        };
        // A new CommonRequestHeaderProvider is created for each build.
        global::DeepL.Rpc.Http.HttpClientBuild localReturnValue_597 = new global::DeepL.Rpc.Http.HttpClientBuild(httpClientBuilderConfiguration_597_0, GetContainerInstanceInstanceProxyHandling_192_0(), GetContainerInstanceCurrentUser_44_0(), new global::DeepL.Models.RequestHeader.CommonRequestHeaderProvider(GetContainerInstanceAppInfo_45_0()), func_597_1, func_597_2, func_597_3);
        concurrentStack_597_a.Push(localReturnValue_597);
        return localReturnValue_597;
    }

    /// <summary>
    /// Wraps the statistic and the response callback in a new SentStatistic. Nothing is pushed onto
    /// the stack.
    /// </summary>
    private global::DeepL.Models.Statistics.ISentStatistic CreateISentStatistic_563_4(global::DeepL.PB.Analytics.Windows.WindowsStatistic windowsStatistic_563_0, global::DeepL.Models.Statistics.ISentStatistic.SendResponse sendResponse_563_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_563_a, global::System.Collections.Generic.List<object> list_563_b)
    {
        global::DeepL.Rpc.Statistics.SentStatistic localReturnValue_563 = new global::DeepL.Rpc.Statistics.SentStatistic(windowsStatistic_563_0, sendResponse_563_1);
        return localReturnValue_563;
    }

    /// <summary>
    /// Every call returns what the container-level user migration getter returns.
    /// </summary>
    private global::DeepL.ViewModels.Oidc.IUserMigrationViewModel CreateIUserMigrationViewModel_549_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_549_a, global::System.Collections.Generic.List<object> list_549_b)
    {
        global::DeepL.ViewModels.Oidc.UserMigrationViewModel localReturnValue_549 = GetContainerInstanceUserMigrationViewModel_588_0();
        return localReturnValue_549;
    }

    /// <summary>
    /// Builds a new UserMigrationView for the given view model.
    /// </summary>
    private global::DeepL.Views.Oidc.UserMigrationView CreateUserMigrationView_550_3(global::DeepL.ViewModels.Oidc.IUserMigrationViewModel iUserMigrationViewModel_550_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_550_a, global::System.Collections.Generic.List<object> list_550_b)
    {
        global::DeepL.Views.Oidc.UserMigrationView localReturnValue_550 = new global::DeepL.Views.Oidc.UserMigrationView(iUserMigrationViewModel_550_0, GetContainerInstanceDispatcherSchedulerOwner_49_0());
        return localReturnValue_550;
    }

    /// <summary>
    /// Wraps the string in a new OidcSchemeData. The string is passed on as is.
    /// </summary>
    private global::DeepL.Models.Oidc.OidcScheme.OidcSchemeData CreateOidcSchemeData_547_3(string string_547_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_547_a, global::System.Collections.Generic.List<object> list_547_b)
    {
        global::DeepL.Models.Oidc.OidcScheme.OidcSchemeData localReturnValue_547 = new global::DeepL.Models.Oidc.OidcScheme.OidcSchemeData(string_547_0);
        return localReturnValue_547;
    }

    /// <summary>
    /// Wraps the string in a new OidcSchemeErrorData.
    /// </summary>
    private global::DeepL.Models.Oidc.OidcScheme.OidcSchemeErrorData CreateOidcSchemeErrorData_548_3(string string_548_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_548_a, global::System.Collections.Generic.List<object> list_548_b)
    {
        global::DeepL.Models.Oidc.OidcScheme.OidcSchemeErrorData localReturnValue_548 = new global::DeepL.Models.Oidc.OidcScheme.OidcSchemeErrorData(string_548_0);
        return localReturnValue_548;
    }

    /// <summary>
    /// Builds a new Speaker from the voice and the manager. The factory's parameter order is
    /// manager, text, prompt, but CreateSpeaking_729_5 takes prompt, text, manager.
    /// </summary>
    private global::DeepL.Utilities.Speech.ISpeaker CreateISpeaker(global::System.Speech.Synthesis.VoiceInfo voiceInfo_581_1, global::DeepL.Utilities.Speech.SpeechManager speechManager_581_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_581_a, global::System.Collections.Generic.List<object> list_581_b)
    {
        global::System.Func<global::DeepL.Utilities.Speech.SpeechManager, string, global::System.Speech.Synthesis.Prompt, global::DeepL.Utilities.Speech.Speaking> func_581_2 = (speechManager_581_2, string_581_2, prompt_581_2) =>
        {
            global::System.Collections.Generic.List<object> list_581_2_1 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_581_2_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Speech.Speaking\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Speech.Speaking localReturnValue_581_2_2 = CreateSpeaking_729_5(prompt_581_2, string_581_2, speechManager_581_2, concurrentStack_581_2_0, list_581_2_1);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Utilities.Speech.Speaking\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_581_2_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_581_2_1);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return localReturnValue_581_2_2;
            }
            catch (global::System.Exception e_581_2_3)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_581_2_3, concurrentStack_581_2_0, list_581_2_1);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        };
        global::DeepL.Utilities.Speech.Speaker localReturnValue_581 = new global::DeepL.Utilities.Speech.Speaker(voiceInfo_581_1, speechManager_581_0, func_581_2);
        return localReturnValue_581;
    }

    /// <summary>
    /// Builds a new SpeechNotAvailableViewModel. The given culture comes first; the current culture
    /// getter is resolved separately.
    /// </summary>
    private global::DeepL.ViewModels.Speech.ISpeechNotAvailableViewModel CreateISpeechNotAvailableViewModel(global::System.Globalization.CultureInfo cultureInfo_582_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_582_a, global::System.Collections.Generic.List<object> list_582_b)
    {
        global::DeepL.ViewModels.Speech.SpeechNotAvailableViewModel localReturnValue_582 = new global::DeepL.ViewModels.Speech.SpeechNotAvailableViewModel(cultureInfo_582_0, GetContainerInstanceCultures_220_0(), GetContainerInstanceCurrentCultureInfo_39_0(), GetContainerInstanceDisplayExternalSites_134_0(), GetContainerInstanceCurrentTextsViewModel_40_0(), GetContainerInstanceEventAggregator_61_0());
        return localReturnValue_582;
    }

    /// <summary>
    /// Builds a new SpeechNotAvailableWindow for the given view model.
    /// </summary>
    private global::DeepL.Views.Speech.SpeechNotAvailableWindow CreateSpeechNotAvailableWindow(global::DeepL.ViewModels.Speech.ISpeechNotAvailableViewModel iSpeechNotAvailableViewModel_583_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_583_a, global::System.Collections.Generic.List<object> list_583_b)
    {
        global::DeepL.Views.Speech.SpeechNotAvailableWindow localReturnValue_583 = new global::DeepL.Views.Speech.SpeechNotAvailableWindow(iSpeechNotAvailableViewModel_583_0, GetContainerInstanceCurrentTextsViewModel_40_0());
        return localReturnValue_583;
    }

    /// <summary>
    /// Builds a new InactiveSubscriptionView for the given view model.
    /// </summary>
    private global::DeepL.Views.Oidc.InactiveSubscriptionView CreateInactiveSubscriptionView(global::DeepL.ViewModels.Oidc.IInactiveSubscriptionViewModel iInactiveSubscriptionViewModel_390_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_390_a, global::System.Collections.Generic.List<object> list_390_b)
    {
        global::DeepL.Views.Oidc.InactiveSubscriptionView localReturnValue_390 = new global::DeepL.Views.Oidc.InactiveSubscriptionView(iInactiveSubscriptionViewModel_390_0, GetContainerInstanceCurrentActiveWindow_121_0(), GetContainerInstanceDispatcherSchedulerOwner_49_0());
        return localReturnValue_390;
    }

    /// <summary>
    /// Returns this container's single MainWindow. Its lock is held while more than a dozen other
    /// container getters run.
    /// </summary>
    private global::DeepL.Views.MainWindow.MainWindow GetContainerInstanceMainWindow_287_0()
    {
        if (_containerInstanceFieldMainWindow_1_310 is not null) return _containerInstanceFieldMainWindow_1_310;
        var containerInstanceLock_1_311 = _containerInstanceLock_1_311;
        containerInstanceLock_1_311?.Wait();
        try
        {
            if (_containerInstanceFieldMainWindow_1_310 is not null) return _containerInstanceFieldMainWindow_1_310;
            global::System.Collections.Generic.List<object> list_287_0 = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_287_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.MainWindow.MainWindow\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Views.Notifications.NotificationPresenter notificationPresenter_287_1 = new global::DeepL.Views.Notifications.NotificationPresenter(GetContainerInstanceDispatcherSchedulerOwner_49_0(), GetContainerInstanceNotificationsViewModel_445_0(), GetContainerInstanceCurrentTextsViewModel_40_0());
                global::DeepL.ViewModels.MainWindow.MainWindowHiddenMenuViewModel mainWindowHiddenMenuViewModel_287_2 = new global::DeepL.ViewModels.MainWindow.MainWindowHiddenMenuViewModel(GetContainerInstanceDisplayHiddenMenu_486_0(), new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0()), GetContainerInstanceDispatcherSchedulerOwner_49_0());
                // The context is resolved once, so the control and both language selection
                // controls use the same context and the same ImageTranslationViewModel.
                global::DeepL.Views.ImageTranslation.ImageTranslationControlContext imageTranslationControlContext_287_5 = GetContainerInstanceImageTranslationControlContext_450_0();
                global::System.Windows.Controls.ContentControl imageTranslationView_287_3 = new global::DeepL.Views.ImageTranslation.ImageTranslationControl(imageTranslationControlContext_287_5, CreateImageSourceLanguageSelectionControl_499_3(imageTranslationControlContext_287_5.ImageTranslationViewModel, concurrentStack_287_0, list_287_0), CreateImageTargetLanguageSelectionControl_500_3(imageTranslationControlContext_287_5.ImageTranslationViewModel, concurrentStack_287_0, list_287_0));
                // The position provider is used as the history view. If the created object is not
                // a UIElement, this cast throws InvalidCastException.
                global::System.Windows.UIElement historyView_287_4 = (global::System.Windows.UIElement)CreateITranslationHistoryItemViewModelPositionProvider_178_2(concurrentStack_287_0, list_287_0);
                CreateIAutomationIdToolTipChecker_447_2(concurrentStack_287_0, list_287_0); // a container instance: lives with the main window
                // AboutControl is created inline from the about context and is not pushed. Only
                // the window goes onto this resolution's stack.
                global::DeepL.Views.MainWindow.MainWindow localReturnValue_287_0 = new global::DeepL.Views.MainWindow.MainWindow(GetContainerInstanceMainWindowViewModel_288_0(), GetContainerInstanceMainWindowStateViewModel_124_0(), GetContainerInstanceMainWindowTitleViewModel_442_0(), GetContainerInstanceManageMainWindow_51_0(), mainWindowHiddenMenuViewModel_287_2, GetContainerInstanceCloseApplicationBehaviour_402_0(), GetContainerInstanceAccountBarViewModel_444_0(), GetContainerInstanceBurgerMenuContext_446_0(), GetContainerInstanceUserBadgeMenuContext_495_0(), notificationPresenter_287_1, GetContainerInstanceDispatcherSchedulerOwner_49_0(), GetContainerInstanceWebView_393_0(), imageTranslationView_287_3, GetContainerInstanceDocTransWebView_395_0(), GetContainerInstanceWriteWebView_394_0(), historyView_287_4, new global::DeepL.Views.About.AboutControl(GetContainerInstanceAboutControlContext_443_0()));
                concurrentStack_287_0.Push(localReturnValue_287_0);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \u0022global::DeepL.DI.Container\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.MainWindow.MainWindow\u0022 instance anymore.");
                }
                _disposal_1_5.Push(concurrentStack_287_0);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(list_287_0);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                _containerInstanceFieldMainWindow_1_310 = localReturnValue_287_0;
            }
            catch (global::System.Exception e_287_0)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_287_0, concurrentStack_287_0, list_287_0);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_311?.Release();
        }
        _containerInstanceLock_1_311 = null;
        return _containerInstanceFieldMainWindow_1_310;
    }

    private sealed partial class DIE_DefaultTransientScope
    {
        /// <summary>
        /// This follows the same double-checked creation as the container getters, but caches once
        /// per DIE_DefaultTransientScope object. The disposed flag, counter and disposal stack
        /// belong to the scope. The transient disposal list and its lock belong to the container
        /// and are shared by every scope.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeViewModel GetScopeInstanceQuickTranslateNudgeViewModel_933_0()
        {
            if (_scopeInstanceFieldQuickTranslateNudgeViewModel_214_101 is not null) return _scopeInstanceFieldQuickTranslateNudgeViewModel_214_101;
            var scopeInstanceLock_214_102 = _scopeInstanceLock_214_102;
            scopeInstanceLock_214_102?.Wait();
            try
            {
                if (_scopeInstanceFieldQuickTranslateNudgeViewModel_214_101 is not null) return _scopeInstanceFieldQuickTranslateNudgeViewModel_214_101;
                global::System.Collections.Generic.List<object> list_933_0 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_933_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeViewModel\u0022 instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    // The texts view model is a container instance, so every scope's nudge view
                    // model gets the same one.
                    global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeViewModel localReturnValue_933_0 = new global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeViewModel(Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0());
                    concurrentStack_933_0.Push(localReturnValue_933_0);
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeViewModel\u0022 instance anymore.");
                    }
                    // The stack is pushed onto the scope's own disposal, not the container's, so
                    // it goes away with this scope.
                    _disposal_214_5.Push(concurrentStack_933_0);
                    // This is the container's lock. It serializes list updates from the container
                    // and from all of its scopes.
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_933_0);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    _scopeInstanceFieldQuickTranslateNudgeViewModel_214_101 = localReturnValue_933_0;
                }
                catch (global::System.Exception e_933_0)
                {
                    // The utility is given the scope, not the container, as the owner of the
                    // failed resolution.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_933_0, concurrentStack_933_0, list_933_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    // The scope's own flag and counter are passed here, so a disposal pending on
                    // this scope sees this resolution leave.
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_102?.Release();
            }
            _scopeInstanceLock_214_102 = null;
            return _scopeInstanceFieldQuickTranslateNudgeViewModel_214_101;
        }

        /// <summary>
        /// Returns this scope's single QuickWriteNudgeViewModel. It is built on the first call from
        /// the container's texts view model.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeViewModel GetScopeInstanceQuickWriteNudgeViewModel_925_0()
        {
            if (_scopeInstanceFieldQuickWriteNudgeViewModel_214_99 is not null) return _scopeInstanceFieldQuickWriteNudgeViewModel_214_99;
            var scopeInstanceLock_214_100 = _scopeInstanceLock_214_100;
            scopeInstanceLock_214_100?.Wait();
            try
            {
                if (_scopeInstanceFieldQuickWriteNudgeViewModel_214_99 is not null) return _scopeInstanceFieldQuickWriteNudgeViewModel_214_99;
                global::System.Collections.Generic.List<object> list_925_0 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_925_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeViewModel\u0022 instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    global::DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeViewModel localReturnValue_925_0 = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeViewModel(Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0());
                    concurrentStack_925_0.Push(localReturnValue_925_0);
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeViewModel\u0022 instance anymore.");
                    }
                    _disposal_214_5.Push(concurrentStack_925_0);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_925_0);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    _scopeInstanceFieldQuickWriteNudgeViewModel_214_99 = localReturnValue_925_0;
                }
                catch (global::System.Exception e_925_0)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_925_0, concurrentStack_925_0, list_925_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_100?.Release();
            }
            _scopeInstanceLock_214_100 = null;
            return _scopeInstanceFieldQuickWriteNudgeViewModel_214_99;
        }

        /// <summary>
        /// This method shares the cache field and the lock with the parameterless variant below.
        /// Whichever of the two runs first builds the instance, and every later call of either one
        /// returns it. The iMiniDeepLViewModel argument therefore only takes effect on the very
        /// first call in a scope; afterwards it is ignored.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel GetScopeInstanceQuickTranslateTargetLanguageViewModel_834_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_834_0)
        {
            if (_scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63 is not null) return _scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63;
            var scopeInstanceLock_214_64 = _scopeInstanceLock_214_64;
            scopeInstanceLock_214_64?.Wait();
            try
            {
                if (_scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63 is not null) return _scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63;
                global::System.Collections.Generic.List<object> list_834_1 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_834_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel\u0022 instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    // This factory builds a new target-language view model on every call, for any
                    // culture and flag. Nothing here caches per culture, so two calls with the
                    // same culture give two objects.
                    global::System.Func<global::DeepL.ViewModels.Localization.CultureViewModel, bool, global::DeepL.ViewModels.Localization.ITargetLanguageViewModel> func_834_1_1 = (cultureViewModel_834_1_1, boolean_834_1_1) =>
                    {
                        global::System.Collections.Generic.List<object> list_834_1_1_1 = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_834_1_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        // The factory can run after the scope was disposed, so each call checks
                        // again before it builds anything.
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Localization.ITargetLanguageViewModel\u0022 instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // CreateITargetLanguageViewModel_896_4 receives this call's stack and
                            // list, so the objects it creates are registered by this call alone.
                            global::DeepL.ViewModels.Localization.ITargetLanguageViewModel localReturnValue_834_1_1_2 = CreateITargetLanguageViewModel_896_4(cultureViewModel_834_1_1, boolean_834_1_1, concurrentStack_834_1_1_0, list_834_1_1_1);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Localization.ITargetLanguageViewModel\u0022 instance anymore.");
                            }
                            _disposal_214_5.Push(concurrentStack_834_1_1_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_834_1_1_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue_834_1_1_2;
                        }
                        catch (global::System.Exception e_834_1_1_3)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_834_1_1_3, concurrentStack_834_1_1_0, list_834_1_1_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // The provider takes the factory above together with container-level
                    // preferences, cultures, dispatcher and texts. One provider exists per
                    // creation of the view model.
                    global::DeepL.ViewModels.Localization.TargetLanguageProvider targetLanguageProvider_834_1_2 = new global::DeepL.ViewModels.Localization.TargetLanguageProvider(func_834_1_1, Container_214_8.GetContainerInstanceInstancePreferencesHandling_41_0(), Container_214_8.GetContainerInstanceCulturesViewModel_630_0(), Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0(), Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0());
                    // The provider goes onto the stack before the view model. Popping yields the
                    // view model first and then the provider it was given. If the view model
                    // constructor throws, the provider alone is handed to the dispose utility.
                    concurrentStack_834_1.Push(targetLanguageProvider_834_1_2);
                    // The tracker factory and the logger are resolved with the same view model
                    // argument that is stored in the instance. TargetLanguageSearchViewModel is
                    // set by the initializer after the constructor has returned, so the
                    // constructor cannot see it yet.
                    global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel localReturnValue_834_1 = new global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel(Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0(), GetScopeInstanceQuickTranslateTrackerFactory_862_1(iMiniDeepLViewModel_834_0), GetScopeInstanceMiniDeepLLogger_861_1(iMiniDeepLViewModel_834_0), iMiniDeepLViewModel_834_0, targetLanguageProvider_834_1_2, Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0()) { TargetLanguageSearchViewModel = new global::DeepL.ViewModels.Localization.TargetLanguageSearchViewModel() };
                    concurrentStack_834_1.Push(localReturnValue_834_1);
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel\u0022 instance anymore.");
                    }
                    _disposal_214_5.Push(concurrentStack_834_1);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_834_1);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    _scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63 = localReturnValue_834_1;
                }
                catch (global::System.Exception e_834_1)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_834_1, concurrentStack_834_1, list_834_1);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_64?.Release();
            }
            _scopeInstanceLock_214_64 = null;
            return _scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63;
        }

        /// <summary>
        /// This method shares field 214_63 and lock 214_64 with the variant above that takes a view
        /// model argument. If that variant ran first, this returns the instance built from its
        /// argument, and the reverse also holds.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel GetScopeInstanceQuickTranslateTargetLanguageViewModel_912_0()
        {
            if (_scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63 is not null) return _scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63;
            var scopeInstanceLock_214_64 = _scopeInstanceLock_214_64;
            scopeInstanceLock_214_64?.Wait();
            try
            {
                if (_scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63 is not null) return _scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63;
                global::System.Collections.Generic.List<object> list_912_0 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_912_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel\u0022 instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    global::System.Func<global::DeepL.ViewModels.Localization.CultureViewModel, bool, global::DeepL.ViewModels.Localization.ITargetLanguageViewModel> func_912_0_1 = (cultureViewModel_912_0_1, boolean_912_0_1) =>
                    {
                        global::System.Collections.Generic.List<object> list_912_0_1_1 = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_912_0_1_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Localization.ITargetLanguageViewModel\u0022 instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            global::DeepL.ViewModels.Localization.ITargetLanguageViewModel localReturnValue_912_0_1_2 = CreateITargetLanguageViewModel_896_4(cultureViewModel_912_0_1, boolean_912_0_1, concurrentStack_912_0_1_0, list_912_0_1_1);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Localization.ITargetLanguageViewModel\u0022 instance anymore.");
                            }
                            _disposal_214_5.Push(concurrentStack_912_0_1_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_912_0_1_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue_912_0_1_2;
                        }
                        catch (global::System.Exception e_912_0_1_3)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_912_0_1_3, concurrentStack_912_0_1_0, list_912_0_1_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // This provider is built like the one in the variant above, with its own
                    // factory.
                    global::DeepL.ViewModels.Localization.TargetLanguageProvider targetLanguageProvider_912_0_2 = new global::DeepL.ViewModels.Localization.TargetLanguageProvider(func_912_0_1, Container_214_8.GetContainerInstanceInstancePreferencesHandling_41_0(), Container_214_8.GetContainerInstanceCulturesViewModel_630_0(), Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0(), Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0());
                    concurrentStack_912_0.Push(targetLanguageProvider_912_0_2);
                    // This variant resolves the mini view model, the logger and the tracker
                    // factory through their parameterless scope getters instead of taking an
                    // argument.
                    global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel localReturnValue_912_0 = new global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel(Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0(), GetScopeInstanceQuickTranslateTrackerFactory_917_0(), GetScopeInstanceMiniDeepLLogger_910_0(), GetScopeInstanceMiniDeepLViewModel_914_0(), targetLanguageProvider_912_0_2, Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0()) { TargetLanguageSearchViewModel = new global::DeepL.ViewModels.Localization.TargetLanguageSearchViewModel() };
                    concurrentStack_912_0.Push(localReturnValue_912_0);
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.QuickTranslateTargetLanguageViewModel\u0022 instance anymore.");
                    }
                    _disposal_214_5.Push(concurrentStack_912_0);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_912_0);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    _scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63 = localReturnValue_912_0;
                }
                catch (global::System.Exception e_912_0)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_912_0, concurrentStack_912_0, list_912_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_64?.Release();
            }
            _scopeInstanceLock_214_64 = null;
            return _scopeInstanceFieldQuickTranslateTargetLanguageViewModel_214_63;
        }

        /// <summary>
        /// This method shares field 214_65 and lock 214_66 with the parameterless variant below, so
        /// only the first call's iMiniDeepLViewModel is used. The same argument is also forwarded
        /// to the target-language getter, which has its own first-call rule. Example: call this
        /// with view model A and then the other variant, and both return the instance built around
        /// A.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel GetScopeInstanceQuickTranslateTranslationViewModel_835_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_835_0)
        {
            if (_scopeInstanceFieldQuickTranslateTranslationViewModel_214_65 is not null) return _scopeInstanceFieldQuickTranslateTranslationViewModel_214_65;
            var scopeInstanceLock_214_66 = _scopeInstanceLock_214_66;
            scopeInstanceLock_214_66?.Wait();
            try
            {
                if (_scopeInstanceFieldQuickTranslateTranslationViewModel_214_65 is not null) return _scopeInstanceFieldQuickTranslateTranslationViewModel_214_65;
                global::System.Collections.Generic.List<object> list_835_1 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_835_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel\u0022 instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    // Lock 214_66 is still held when
                    // GetScopeInstanceQuickTranslateTargetLanguageViewModel_834_1 takes lock
                    // 214_64. Any code that takes 214_64 first and then 214_66 would give the two
                    // locks opposite orders and could block both threads.
                    global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel localReturnValue_835_1 = new global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel(Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0(), GetScopeInstanceQuickTranslateTargetLanguageViewModel_834_1(iMiniDeepLViewModel_835_0), iMiniDeepLViewModel_835_0, GetScopeInstanceMiniDeepLLogger_861_1(iMiniDeepLViewModel_835_0), GetScopeInstanceQuickTranslateTrackerFactory_862_1(iMiniDeepLViewModel_835_0), Container_214_8.GetContainerInstanceCurrentUser_44_0(), Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0(), Container_214_8.GetContainerInstanceCurrentIdentity_76_0(), Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0(), Container_214_8.GetContainerInstanceAccountPreferencesHandling_233_0(), Container_214_8.GetContainerInstanceInteractiveTextClient_863_1(iMiniDeepLViewModel_835_0));
                    concurrentStack_835_1.Push(localReturnValue_835_1);
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel\u0022 instance anymore.");
                    }
                    _disposal_214_5.Push(concurrentStack_835_1);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_835_1);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    _scopeInstanceFieldQuickTranslateTranslationViewModel_214_65 = localReturnValue_835_1;
                }
                catch (global::System.Exception e_835_1)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_835_1, concurrentStack_835_1, list_835_1);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_66?.Release();
            }
            _scopeInstanceLock_214_66 = null;
            return _scopeInstanceFieldQuickTranslateTranslationViewModel_214_65;
        }

        /// <summary>
        /// The parameterless variant of the translation view model. Its cache and lock are shared
        /// with the variant above.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel GetScopeInstanceQuickTranslateTranslationViewModel_911_0()
        {
            if (_scopeInstanceFieldQuickTranslateTranslationViewModel_214_65 is not null) return _scopeInstanceFieldQuickTranslateTranslationViewModel_214_65;
            var scopeInstanceLock_214_66 = _scopeInstanceLock_214_66;
            scopeInstanceLock_214_66?.Wait();
            try
            {
                if (_scopeInstanceFieldQuickTranslateTranslationViewModel_214_65 is not null) return _scopeInstanceFieldQuickTranslateTranslationViewModel_214_65;
                global::System.Collections.Generic.List<object> list_911_0 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_911_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel\u0022 instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    // Lock 214_66 is held here while
                    // GetScopeInstanceQuickTranslateTargetLanguageViewModel_912_0 takes 214_64,
                    // the same order as in the variant above.
                    global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel localReturnValue_911_0 = new global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel(Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0(), GetScopeInstanceQuickTranslateTargetLanguageViewModel_912_0(), GetScopeInstanceMiniDeepLViewModel_914_0(), GetScopeInstanceMiniDeepLLogger_910_0(), GetScopeInstanceQuickTranslateTrackerFactory_917_0(), Container_214_8.GetContainerInstanceCurrentUser_44_0(), Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0(), Container_214_8.GetContainerInstanceCurrentIdentity_76_0(), Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0(), Container_214_8.GetContainerInstanceAccountPreferencesHandling_233_0(), Container_214_8.GetContainerInstanceInteractiveTextClient_929_0());
                    concurrentStack_911_0.Push(localReturnValue_911_0);
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.QuickTranslateTranslationViewModel\u0022 instance anymore.");
                    }
                    _disposal_214_5.Push(concurrentStack_911_0);
                    Container_214_8.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        Container_214_8.transientScopeDisposal_1_23.AddRange(list_911_0);
                    }
                    finally
                    {
                        Container_214_8.transientScopeDisposalLock_1_24.Release();
                    }
                    _scopeInstanceFieldQuickTranslateTranslationViewModel_214_65 = localReturnValue_911_0;
                }
                catch (global::System.Exception e_911_0)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_911_0, concurrentStack_911_0, list_911_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
            finally
            {
                scopeInstanceLock_214_66?.Release();
            }
            _scopeInstanceLock_214_66 = null;
            return _scopeInstanceFieldQuickTranslateTranslationViewModel_214_65;
        }

        /// <summary>
        /// Builds a new AssistantDisplay on each call. The display receives two factories and the
        /// scope itself as its last argument. Nothing here is cached.
        /// </summary>
        internal global::DeepL.Views.Assistant.AssistantDisplay CreateTransientScopeAssistantDisplay_247_1(global::System.Collections.Generic.List<object> list_247_0)
        {
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_247_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_214_2)
            {
                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Assistant.AssistantDisplay\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    global::System.Func<global::DeepL.ViewModels.Assistant.Display.DisplayAssistantInfo, global::DeepL.ViewModels.Assistant.IAssistantViewModel> func_247_2 = (displayAssistantInfo_247_2) =>
                    {
                        global::System.Collections.Generic.List<object> list_247_2_1 = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_247_2_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Assistant.IAssistantViewModel\u0022 instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // The view model comes from a scope getter that takes the display
                            // info. The lambda's own stack and list are registered even though
                            // this getter does not receive them.
                            global::DeepL.ViewModels.Assistant.IAssistantViewModel localReturnValue_247_2_2 = GetScopeInstanceAssistantViewModel_436_1(displayAssistantInfo_247_2);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Assistant.IAssistantViewModel\u0022 instance anymore.");
                            }
                            _disposal_214_5.Push(concurrentStack_247_2_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_247_2_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue_247_2_2;
                        }
                        catch (global::System.Exception e_247_2_3)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_247_2_3, concurrentStack_247_2_0, list_247_2_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    global::System.Func<global::DeepL.ViewModels.Assistant.IAssistantViewModel, global::DeepL.Views.Assistant.AssistantView> func_247_3 = (iAssistantViewModel_247_3) =>
                    {
                        global::System.Collections.Generic.List<object> list_247_3_1 = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_247_3_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Assistant.AssistantView\u0022 instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // Each view built by this factory gets the stack and list of this one
                            // call.
                            global::DeepL.Views.Assistant.AssistantView localReturnValue_247_3_2 = CreateAssistantView_391_3(iAssistantViewModel_247_3, concurrentStack_247_3_0, list_247_3_1);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Assistant.AssistantView\u0022 instance anymore.");
                            }
                            _disposal_214_5.Push(concurrentStack_247_3_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_247_3_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue_247_3_2;
                        }
                        catch (global::System.Exception e_247_3_3)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_247_3_3, concurrentStack_247_3_0, list_247_3_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // Passing this hands the scope to the display, so the display holds a
                    // reference to the scope that created it.
                    global::DeepL.Views.Assistant.AssistantDisplay localReturnValue_247 = new global::DeepL.Views.Assistant.AssistantDisplay(func_247_2, func_247_3, Container_214_8.GetContainerInstancePointTransformer_141_0(), this);
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Assistant.AssistantDisplay\u0022 instance anymore.");
                }
                _disposal_214_5.Push(concurrentStack_247_1);
                return localReturnValue_247;
            }
            catch (global::System.Exception e_247)
            {
                // null is passed instead of the caller's list, which remains with the caller.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_247, concurrentStack_247_1, null);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
            }
        }

        /// <summary>
        /// Builds a new PreferencesViewDisplay on each call. The page request is stored unchanged,
        /// and every factory call resolves a fresh view model and view.
        /// </summary>
        internal global::DeepL.Views.Preferences.PreferencesViewDisplay CreateTransientScopePreferencesViewDisplay_338_2(global::DeepL.ViewModels.Preferences.Display.ShowPreferencePage? showPreferencePage_338_0, global::System.Collections.Generic.List<object> list_338_0)
        {
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_338_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_214_2)
            {
                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Preferences.PreferencesViewDisplay\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    global::System.Func<global::DeepL.ViewModels.Preferences.Display.ShowPreferencePage?, global::DeepL.ViewModels.Preferences.IPreferencesViewModel> func_338_2 = (showPreferencePage_338_2) =>
                    {
                        global::System.Collections.Generic.List<object> list_338_2_1 = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_338_2_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Preferences.IPreferencesViewModel\u0022 instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // A null page request becomes default(ShowPreferencePage) before it
                            // reaches CreateIPreferencesViewModel_475_3, which takes a
                            // non-nullable value. The display at the end of this method still
                            // receives the caller's nullable value unchanged.
                            global::DeepL.ViewModels.Preferences.IPreferencesViewModel localReturnValue_338_2_2 = CreateIPreferencesViewModel_475_3(showPreferencePage_338_2 ?? default, concurrentStack_338_2_0, list_338_2_1);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.Preferences.IPreferencesViewModel\u0022 instance anymore.");
                            }
                            _disposal_214_5.Push(concurrentStack_338_2_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_338_2_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue_338_2_2;
                        }
                        catch (global::System.Exception e_338_2_3)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_338_2_3, concurrentStack_338_2_0, list_338_2_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    global::System.Func<global::DeepL.ViewModels.Preferences.IPreferencesViewModel, global::DeepL.Views.Preferences.PreferencesView> func_338_3 = (iPreferencesViewModel_338_3) =>
                    {
                        global::System.Collections.Generic.List<object> list_338_3_1 = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_338_3_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Preferences.PreferencesView\u0022 instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            global::DeepL.Views.Preferences.PreferencesView localReturnValue_338_3_2 = CreatePreferencesView_476_3(iPreferencesViewModel_338_3, concurrentStack_338_3_0, list_338_3_1);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Preferences.PreferencesView\u0022 instance anymore.");
                            }
                            _disposal_214_5.Push(concurrentStack_338_3_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_338_3_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue_338_3_2;
                        }
                        catch (global::System.Exception e_338_3_3)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_338_3_3, concurrentStack_338_3_0, list_338_3_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // The active-window value comes from the container, so every display built by
                    // any scope shares it.
                    global::DeepL.Views.Preferences.PreferencesViewDisplay localReturnValue_338 = new global::DeepL.Views.Preferences.PreferencesViewDisplay(showPreferencePage_338_0, func_338_2, func_338_3, Container_214_8.GetContainerInstanceCurrentActiveWindow_121_0(), this);
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.Preferences.PreferencesViewDisplay\u0022 instance anymore.");
                }
                _disposal_214_5.Push(concurrentStack_338_1);
                return localReturnValue_338;
            }
            catch (global::System.Exception e_338)
            {
                // As in the assistant display, only this method's stack goes to the utility.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_338, concurrentStack_338_1, null);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
            }
        }

        /// <summary>
        /// Builds a new onboarding wizard displayer with three factories: one for the pages
        /// provider, one for the wizard view model, and one for the window. The scope is passed as
        /// the last argument.
        /// </summary>
        internal global::DeepL.Views.OnboardingWizard.OnboardingWizardDisplayer CreateTransientScopeOnboardingWizardDisplayer_215_1(global::System.Collections.Generic.List<object> list_215_0)
        {
            global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_215_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_214_2)
            {
                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.OnboardingWizard.OnboardingWizardDisplayer\u0022 instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    global::System.Func<global::DeepL.Views.OnboardingWizard.Display.IOnboardingWizardPagesProvider> func_215_2 = () =>
                    {
                        global::System.Collections.Generic.List<object> list_215_2_1 = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_215_2_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.OnboardingWizard.Display.IOnboardingWizardPagesProvider\u0022 instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            global::DeepL.Views.OnboardingWizard.Display.IOnboardingWizardPagesProvider localReturnValue_215_2_2 = CreateIOnboardingWizardPagesProvider_215_5(concurrentStack_215_2_0, list_215_2_1);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.OnboardingWizard.Display.IOnboardingWizardPagesProvider\u0022 instance anymore.");
                            }
                            _disposal_214_5.Push(concurrentStack_215_2_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_215_2_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue_215_2_2;
                        }
                        catch (global::System.Exception e_215_2_3)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_215_2_3, concurrentStack_215_2_0, list_215_2_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    global::System.Func<global::System.Collections.Generic.IEnumerable<global::DeepL.ViewModels.OnboardingWizard.Display.IOnboardingWizardPageViewModel>, global::DeepL.ViewModels.OnboardingWizard.Display.IOnboardingWizardViewModel> func_215_3 = (iEnumerable_215_3) =>
                    {
                        global::System.Collections.Generic.List<object> list_215_3_1 = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_215_3_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.OnboardingWizard.Display.IOnboardingWizardViewModel\u0022 instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // The wizard view model comes from a scope getter that takes the page
                            // view models given to this factory.
                            global::DeepL.ViewModels.OnboardingWizard.Display.IOnboardingWizardViewModel localReturnValue_215_3_2 = GetScopeInstanceOnboardingWizardViewModel_421_1(iEnumerable_215_3);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.ViewModels.OnboardingWizard.Display.IOnboardingWizardViewModel\u0022 instance anymore.");
                            }
                            _disposal_214_5.Push(concurrentStack_215_3_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_215_3_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue_215_3_2;
                        }
                        catch (global::System.Exception e_215_3_3)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_215_3_3, concurrentStack_215_3_0, list_215_3_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    global::System.Func<global::DeepL.ViewModels.OnboardingWizard.Display.IOnboardingWizardViewModel, global::DeepL.Views.OnboardingWizard.OnboardingWizardWindow> func_215_4 = (iOnboardingWizardViewModel_215_4) =>
                    {
                        global::System.Collections.Generic.List<object> list_215_4_1 = new global::System.Collections.Generic.List<object>();
                        global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_215_4_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.OnboardingWizard.OnboardingWizardWindow\u0022 instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // The window gets a new pages provider of its own, built with this
                            // call's stack and list. It is a different object from the one
                            // func_215_2 returns.
                            global::DeepL.Views.OnboardingWizard.OnboardingWizardWindow localReturnValue_215_4_2 = new global::DeepL.Views.OnboardingWizard.OnboardingWizardWindow(CreateIOnboardingWizardPagesProvider_215_5(concurrentStack_215_4_0, list_215_4_1), iOnboardingWizardViewModel_215_4, Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0());
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.OnboardingWizard.OnboardingWizardWindow\u0022 instance anymore.");
                            }
                            _disposal_214_5.Push(concurrentStack_215_4_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_215_4_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return localReturnValue_215_4_2;
                        }
                        catch (global::System.Exception e_215_4_3)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_215_4_3, concurrentStack_215_4_0, list_215_4_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    global::DeepL.Views.OnboardingWizard.OnboardingWizardDisplayer localReturnValue_215 = new global::DeepL.Views.OnboardingWizard.OnboardingWizardDisplayer(func_215_2, func_215_3, func_215_4, this);
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \u0022DeepL.DI.Container.DIE_DefaultTransientScope\u0022 is already disposed, so it can\u0027t create a \u0022global::DeepL.Views.OnboardingWizard.OnboardingWizardDisplayer\u0022 instance anymore.");
                }
                _disposal_214_5.Push(concurrentStack_215_1);
                return localReturnValue_215;
            }
            catch (global::System.Exception e_215)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_215, concurrentStack_215_1, null);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
            }
        }

        // The wizard's pages (login, block usage, translate shortcut) with their scope view models, in the sorter's order.
        private global::DeepL.Views.OnboardingWizard.Display.IOnboardingWizardPagesProvider CreateIOnboardingWizardPagesProvider_215_5(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_215_5, global::System.Collections.Generic.List<object> list_215_6)
        {
            // Each page's control factory captures this provider's stack and list. A control
            // created later through a page is therefore tracked with the resolution that built the
            // provider, not with the caller that asks for the control.
            global::DeepL.Views.OnboardingWizard.Display.IOnboardingWizardPage[] onboardingWizardPages_215_7 =
            [
                new global::DeepL.Views.OnboardingWizard.Login.OnboardingWizardLoginPage(GetScopeInstanceOnboardingLoginPageViewModel_599_0(),
                    viewModel => CreateOnboardingWizardLoginPageControl_644_3(viewModel, concurrentStack_215_5, list_215_6)),
                new global::DeepL.Views.B2B.BlockUsage.BlockUsagePage(GetScopeInstanceBlockUsageWizardPageViewModel_601_0(),
                    viewModel => CreateBlockUsageOnboardingWizardPageControl_645_3(viewModel, concurrentStack_215_5, list_215_6)),
                new global::DeepL.Views.OnboardingWizard.TranslateShortcut.OnboardingWizardTranslateShortcutPage(GetScopeInstanceOnboardingTranslateShortcutPageViewModel_603_0(),
                    viewModel => GetScopeInstanceOnboardingWizardTranslateShortcutPageControl_671_1(viewModel)),
            ];
            // The array order is the order pages are given in. The sorter is passed alongside it,
            // so order changes belong in the sorter or in this array.
            return new global::DeepL.Views.OnboardingWizard.OnboardingWizardPagesProvider(onboardingWizardPages_215_7, new global::DeepL.ViewModels.OnboardingWizard.Display.OnboardingWizardPageSorter());
        }
    }
}
#nullable restore
