/*
 * Wraps some of the container's creation routines as plain private methods, each building one
 * object through a matching Create method. Every wrapper first refuses to run if Disposed_1_2 is
 * set, then counts itself in resolutionCounter_1_21 while it works. It gathers the new object's
 * parts in two fresh per-call collections and checks Disposed_1_2 again, then moves those
 * collections into the container's shared stores _disposal_1_5 and transientScopeDisposal_1_23.
 * All fourteen wrappers follow this same order and share these fields; they differ only in the
 * product type, the creator called and the arguments passed on.
 */
#pragma warning disable
#nullable enable
#nullable restore
namespace DeepL.DI
{
    // The attributes configure the MrMeeseeks.DIE container for the whole partial class. The first
    // two pick constructors by parameter list: for ProcessInfo, the one that takes a single int.
    // For TimeSpan no parameter types follow, so it names the constructor with an empty list. If a
    // listed type gains or loses a constructor, its attribute must still match one exactly.
    [global::MrMeeseeks.DIE.Configuration.Attributes.ConstructorChoiceAttribute(typeof(global::DeepL.Utilities.ProcessInfo), typeof(int))]
    [global::MrMeeseeks.DIE.Configuration.Attributes.ConstructorChoiceAttribute(typeof(global::System.TimeSpan))]
    [global::MrMeeseeks.DIE.Configuration.Attributes.ImplementationChoiceAttribute(typeof(global::DeepL.Utilities.Logging.ILogger), typeof(global::DeepL.Utilities.Logging.Logger))]
    [global::MrMeeseeks.DIE.Configuration.Attributes.ImplementationChoiceAttribute(typeof(global::DeepL.Models.Cryptography.ICryptography), typeof(global::DeepL.Models.Cryptography.HybridCryptographyAesGcm))]
    [global::MrMeeseeks.DIE.Configuration.Attributes.ContainerInstanceImplementationAggregationAttribute(typeof(global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel))]
    [global::MrMeeseeks.DIE.Configuration.Attributes.CreateFunctionAttribute(typeof(global::DeepL.Views.App), "CreateApp")]
    [global::MrMeeseeks.DIE.Configuration.Attributes.CreateFunctionAttribute(typeof(global::DeepL.Views.IAppRemovalContext), "CreateAppRemovalContext")]
    [global::MrMeeseeks.DIE.Configuration.Attributes.CreateFunctionAttribute(typeof(global::DeepL.Models.ABExperimentation.IAbManageChoosers), "CreateAbManageChoosers")]
    [global::MrMeeseeks.DIE.Configuration.Attributes.CreateFunctionAttribute(typeof(global::DeepL.Models.App.IInstallationSourceManager), "CreateInstallationSourceManager")]
    [global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.Oidc.InitializeLoginTrigger), typeof(global::DeepL.Views.Browser.Initialization.CefLibraryLoader), typeof(global::DeepL.Utilities.Performance.OpenTelemetryPerformanceTransactionManager), typeof(global::DeepL.ViewModels.Localization.CultureInfoSettingsViewModel), typeof(global::DeepL.Models.FeatureGates.FeatureGatesManager), typeof(global::DeepL.Views.SleepMode.WakeUpObserver), typeof(global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageListener), typeof(global::DeepL.ViewModels.MainWindow.TranslatorShortcutObserver), typeof(global::DeepL.ViewModels.MainWindow.RewriteShortcutObserver), typeof(global::DeepL.ViewModels.MainWindow.DocTransShortcutObserver), typeof(global::DeepL.ViewModels.Notifications.SystemNotificationsListener), typeof(global::DeepL.ViewModels.Oidc.OidcNotifier), typeof(global::DeepL.ViewModels.MainWindow.MainWindowHideAssistantTrigger), typeof(global::DeepL.Utilities.BrExt.NativeMessagingCommunication), typeof(global::DeepL.Models.NativeMessaging.NativeMessagingConnectionListener))]
    sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, global::DeepL.DI.Container.ITransientScope_1_27
    {
        // Builds an ICurrentIdentity through CreateICurrentIdentity_334_2. It then files every
        // part that needs later cleanup with the container, so the parts are disposed together
        // with the container rather than with the caller.
        private global::DeepL.Models.Oidc.Api.ICurrentIdentity dr()
        {
            // Collects parts of this resolution that belong to the transient scope; it is local so
            // concurrent calls never write into one another's list before the hand-over below.
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            // Collects disposable parts created during this call. A concurrent stack keeps the
            // creator's pushes thread-tolerant, and later the whole stack is pushed as one item
            // onto the container's disposal stack.
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // First disposal check, made outside the try. If the container is already disposed,
            // this call throws ObjectDisposedException before the counter is raised. Neither the
            // catch nor the finally runs then, so the counter stays balanced and no collection is
            // handed over.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
            }
            try
            {
                // Raises the count of resolutions in progress atomically, since several threads
                // may resolve at once. For example, two overlapping calls move it from 0 to 1 to
                // 2. It drops back to 0 only when both finally blocks have run.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The two local collections are passed to the creator, which adds whatever it
                // builds that needs disposal or scope tracking. Nothing reaches the container's
                // own stores until the steps below.
                global::DeepL.Models.Oidc.Api.ICurrentIdentity instance = CreateICurrentIdentity_334_2(_transientDisposable, _transientScopeInstance);
                // Second disposal check, after creation. If the container was disposed while the
                // object was being built, this throws inside the try, so the catch below passes
                // the partly registered parts to the cleanup helper instead of leaking them into a
                // dead container.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                }
                // Registers this call's disposables by pushing the entire local stack as one
                // entry, so container disposal reaches them. This happens only after the second
                // check has passed.
                _disposal_1_5.Push(_transientDisposable);
                // Enters the lock that guards transientScopeDisposal_1_23, because a List is not
                // thread-tolerant and many wrappers may append at once.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    // Copies every collected scope instance into the container-wide list; an empty
                    // local list adds nothing.
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    // Releasing in finally keeps the lock from staying held if AddRange throws.
                    // Otherwise every later wrapper would block at Wait.
                    transientScopeDisposalLock_1_24.Release();
                }
                // Returned only after both collections have been handed over, so the caller never
                // holds an object whose parts the container does not know about.
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                // Any failure inside the try is routed here, whether from the creator, the second
                // disposal check or the hand-over. The container, the exception and both local
                // collections go to DisposeExceptionHandlingSyncOnly_0_19, and the exception it
                // returns is what the caller sees. The original exception is not rethrown
                // directly.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                // Lowers the in-progress count on success and failure alike, matching the
                // increment at the start of the try.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // Runs after the decrement, so the helper sees the count without this call. It
                // receives _disposed_1_0 and the counter by reference, together with
                // releaseDisposeAsync_1_22. Moving it above the decrement would make it see one
                // resolution too many.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // Same sequence as dr, but for IAppInfo via CreateIAppInfo_269_2; the exception messages
        // name IAppInfo instead.
        private global::DeepL.Models.App.IAppInfo ds()
        {
            // Fresh on every call: two calls of ds never share tracking lists, even when they run
            // at once.
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Whatever CreateIAppInfo_269_2 adds to the two collections stays local until the
                // disposal check below passes.
                global::DeepL.Models.App.IAppInfo instance = CreateIAppInfo_269_2(_transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                }
                // Each successful call adds exactly one entry to _disposal_1_5. Three calls to ds
                // add three stacks, even if some of them are empty.
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // Builds an ICurrentIdentity through the same creator as dr and eo, with identical steps
        // and messages. Callers choosing among these get the same behaviour.
        private global::DeepL.Models.Oidc.Api.ICurrentIdentity dt()
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            // Checked before any counting, so a call on a disposed container costs nothing beyond
            // the exception.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Creation runs while the counter is raised. A disposal that starts meanwhile can
                // see this resolution as still in progress.
                global::DeepL.Models.Oidc.Api.ICurrentIdentity instance = CreateICurrentIdentity_334_2(_transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                }
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                // The helper also receives this, so cleanup can involve the container as well as
                // the local collections.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // IAppInfo wrapper matching ds, ep and er step for step.
        private global::DeepL.Models.App.IAppInfo du()
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
            }
            try
            {
                // Interlocked is used because a plain ++ on a shared field could lose updates when
                // two threads resolve together.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Models.App.IAppInfo instance = CreateIAppInfo_269_2(_transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                }
                // Pushed before the lock is taken; the disposal stack needs no lock of its own
                // here.
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                // Not reached when the first disposal check throws, because that check sits before
                // the try.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // Another ICurrentIdentity wrapper, identical in steps to dr and dt.
        private global::DeepL.Models.Oidc.Api.ICurrentIdentity eo()
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // If the creator throws, no entry is pushed to _disposal_1_5 for this call; the
                // collected parts go only to the helper in the catch.
                global::DeepL.Models.Oidc.Api.ICurrentIdentity instance = CreateICurrentIdentity_334_2(_transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                }
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // At this point Disposed_1_2 has been false at both checks.
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // IAppInfo wrapper; see ds for the full step order.
        private global::DeepL.Models.App.IAppInfo ep()
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Models.App.IAppInfo instance = CreateIAppInfo_269_2(_transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                }
                // Because the stack is pushed whole, its later disposal covers whatever the
                // creator put in it, in one entry.
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                // The throw keyword applies to the helper's returned exception, so the stack trace
                // starts here.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // ICurrentIdentity wrapper sharing every step with dr.
        private global::DeepL.Models.Oidc.Api.ICurrentIdentity eq()
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Models.Oidc.Api.ICurrentIdentity instance = CreateICurrentIdentity_334_2(_transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                }
                _disposal_1_5.Push(_transientDisposable);
                // Wait blocks until the lock is free; a long hand-over in another wrapper delays
                // this one.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                // Worked case: with this call as the only resolution in progress, the counter goes
                // from 1 to 0 here, just before the dispose-release helper runs.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // IAppInfo wrapper, the last of four that call CreateIAppInfo_269_2.
        private global::DeepL.Models.App.IAppInfo er()
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Models.App.IAppInfo instance = CreateIAppInfo_269_2(_transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                }
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    // Appending under the lock keeps scope instances from separate calls from
                    // interleaving inside one List operation.
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // Builds an IHttpClientBuilder through CreateIHttpClientBuilder_367_2. Its disposal
        // checks, counting and hand-over are the same as in the identity and app-info wrappers.
        private global::DeepL.Rpc.Http.IHttpClientBuilder gi()
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The builder's own disposable parts land in the local stack, so they are released
                // when the container disposes, not when the caller drops the builder.
                global::DeepL.Rpc.Http.IHttpClientBuilder instance = CreateIHttpClientBuilder_367_2(_transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                }
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                // A failure inside CreateIHttpClientBuilder_367_2 reaches the caller only in the
                // form the helper returns.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // Second IHttpClientBuilder wrapper, same creator and steps as gi.
        private global::DeepL.Rpc.Http.IHttpClientBuilder gj()
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Rpc.Http.IHttpClientBuilder instance = CreateIHttpClientBuilder_367_2(_transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                }
                // Registration order in _disposal_1_5 follows the order in which calls finish, not
                // the order in which they start.
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // Builds a TextTranslatorKeyboardHandler for a given browser. The caller's IDeepLBrowser
        // is forwarded as is, with no null check here, so null handling rests with
        // CreateTextTranslatorKeyboardHandler_622_3.
        private global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler gr(global::DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_568_0)
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The browser argument comes first, ahead of the two tracking collections that
                // every creator takes last.
                global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler instance = CreateTextTranslatorKeyboardHandler_622_3(iDeepLBrowser_568_0, _transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Translator.Browser.TextTranslatorKeyboardHandler\" instance anymore.");
                }
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                // Exceptions from the creator, including any caused by the supplied browser, pass
                // through the same cleanup helper.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // Builds a DeepLFocusHandler for a WPF window and the WindowsFormsHost inside it. Both
        // arguments are forwarded without checks.
        private global::DeepL.Views.Browser.DeepLFocusHandler gs(global::System.Windows.Window window_569_0, global::System.Windows.Forms.Integration.WindowsFormsHost windowsFormsHost_569_1)
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The creator takes the host first and the window second, the reverse of gs's own
                // parameter order. Both types differ, so swapping them here would not compile.
                global::DeepL.Views.Browser.DeepLFocusHandler instance = CreateDeepLFocusHandler_626_4(windowsFormsHost_569_1, window_569_0, _transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                }
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Returned after the window-bound handler's parts have been filed with the
                // container, so they outlive the call.
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // Builds a WriteKeyboardHandler for a given browser, in the same shape as gr but through
        // CreateWriteKeyboardHandler_627_3.
        private global::DeepL.Views.Write.Browser.WriteKeyboardHandler gt(global::DeepL.ViewModels.Browser.IDeepLBrowser iDeepLBrowser_570_0)
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.Browser.WriteKeyboardHandler\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The browser is forwarded unchanged; each call yields its own pair of tracking
                // collections even for the same browser.
                global::DeepL.Views.Write.Browser.WriteKeyboardHandler instance = CreateWriteKeyboardHandler_627_3(iDeepLBrowser_570_0, _transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Write.Browser.WriteKeyboardHandler\" instance anymore.");
                }
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                // As in every wrapper, the local collections given to the helper are the ones the
                // creator filled, even if partly filled.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        // Second DeepLFocusHandler wrapper, taking the window first and the host second, like gs.
        private global::DeepL.Views.Browser.DeepLFocusHandler gu(global::System.Windows.Window window_571_0, global::System.Windows.Forms.Integration.WindowsFormsHost windowsFormsHost_571_1)
        {
            global::System.Collections.Generic.List<object> _transientScopeInstance = new global::System.Collections.Generic.List<object>();
            global::System.Collections.Concurrent.ConcurrentStack<object> _transientDisposable = new global::System.Collections.Concurrent.ConcurrentStack<object>();
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Same reversed forwarding as gs: host, then window, then the two collections.
                global::DeepL.Views.Browser.DeepLFocusHandler instance = CreateDeepLFocusHandler_626_4(windowsFormsHost_571_1, window_571_0, _transientDisposable, _transientScopeInstance);
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.DeepLFocusHandler\" instance anymore.");
                }
                _disposal_1_5.Push(_transientDisposable);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(_transientScopeInstance);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Reached only when neither disposal check fired and both registration steps
                // finished.
                return instance;
            }
            catch (global::System.Exception _exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, _exception, _transientDisposable, _transientScopeInstance);
            }
            finally
            {
                // Balances the increment for this call whether creation succeeded or the catch
                // rethrew.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // The last step of every wrapper. It runs after the count is lowered, including
                // when an exception is already leaving the method.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
    }
}
#pragma warning restore
#nullable restore
