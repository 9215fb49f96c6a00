/*
 * Lazily builds container-wide and scope-wide instances for the dependency-injection container and
 * caches each in its own field, so later calls get the same object. Every getter follows one
 * pattern. It first reads the cached field without locking, then waits on a per-instance lock and
 * checks the field again. Next it refuses to build if the container is disposed, counts the
 * resolution in progress, and resolves dependencies through other getters. It then registers the
 * new object's disposables with the container and publishes it to the field. Failures route the
 * partly built objects to a shared dispose helper before rethrowing.
 */
using MrMeeseeks.DIE;
using DeepL.Models.FeatureGates;
using DeepL.Models.Routing;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Returns the single container-wide interactive text client, building it on first use from
        /// about a dozen dependencies. Most of those dependencies come from other cached getters,
        /// but the subscription checker and the client cache are created fresh here and are owned
        /// only by this client.
        /// </summary>
        Rpc.Ita.OneShot.InteractiveTextClient GetContainerInstanceInteractiveTextClient_929_0()
        {
            // Collects objects built during this resolution that need disposal; they stay local
            // until the build succeeds and are handed to the container only then, or to the error
            // handler if it fails.
            System.Collections.Generic.List<object?> __localTransientScopeList = new System.Collections.Generic.List<object?>();
            System.Collections.Concurrent.ConcurrentStack<object?> __localDisposableStack = new System.Collections.Concurrent.ConcurrentStack<object?>();
            
            // Fast path with no locking: once the field is set it never changes in this method, so
            // a non-null read can be returned directly.
            if(_containerInstanceFieldInteractiveTextClient_1_624 is not null)
            {
                return _containerInstanceFieldInteractiveTextClient_1_624!;
            }
            
            // The lock field is copied to a local first because a successful build sets the field
            // to null below; waiting and releasing must hit the same object even if another thread
            // clears the field in between.
            var containerInstanceLock_1_625 = _containerInstanceLock_1_625;
            // A null lock means an earlier call already finished building, so no waiting is needed
            // and the re-check below returns the cached value.
            containerInstanceLock_1_625?.Wait();
            try
            {
                // Second check under the lock: a thread that waited while another built the client
                // finds the field set here and returns it instead of building a duplicate.
                if(_containerInstanceFieldInteractiveTextClient_1_624 is not null)
                {
                    return _containerInstanceFieldInteractiveTextClient_1_624!;
                }
                
                // Refuses to start building once the container is disposed, so no new instance
                // outlives the container's cleanup.
                if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Ita.OneShot.InteractiveTextClient\" instance anymore.");
                    }
                try
                {
                    // Marks a resolution as in flight; the matching decrement in the finally block
                    // keeps the count balanced even when construction throws.
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The server information is resolved once and shared, while the HTTP client
                    // builder below is passed as a factory, not as a built object.
                    Models.Routing.IServerInformation __server_information_116_0 = GetContainerInstanceServerInformation_33_0();
                    // Each call of this delegate builds a new HTTP client builder and does its own
                    // disposal check and registration. Because it captures the container, calls
                    // made after disposal throw ObjectDisposedException instead of returning a
                    // builder.
                    System.Func<Rpc.Http.IHttpClientBuilder> __httpclientbuilder_480_1 = () => 
                    {
                        System.Collections.Generic.List<object?> __localTransientScopeList = new System.Collections.Generic.List<object?>();
                        System.Collections.Concurrent.ConcurrentStack<object?> __localDisposableStack = new System.Collections.Concurrent.ConcurrentStack<object?>();
                        if(Disposed_1_2)
                            {
                                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                            }
                        try
                        {
                            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The delegate's own local stack and list are passed in, so anything
                            // disposable created for this builder is tracked per call rather than
                            // mixed with the client's resolution.
                            Rpc.Http.IHttpClientBuilder __localInstance = CreateIHttpClientBuilder_367_2(__localDisposableStack, __localTransientScopeList);
                            // Checked again after creation because disposal may have started while
                            // the builder was being built; throwing here sends the new objects to
                            // the error handler instead of leaking them.
                            if(Disposed_1_2)
                            {
                                throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Http.IHttpClientBuilder\" instance anymore.");
                            }
                            // The whole local stack is pushed as one entry onto the container's
                            // disposal stack, so the container disposes this call's objects
                            // together.
                            _disposal_1_5.Push(__localDisposableStack);
                            // The container's transient-scope list is shared across threads, so
                            // appending to it is serialized by this lock, and the lock is released
                            // in a finally block even if AddRange throws.
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(__localTransientScopeList);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            
                            return __localInstance;
                        }
                        catch(System.Exception exception)
                        {
                            // The helper receives the original exception plus this call's pending
                            // disposables and returns the exception to throw, so the caller still
                            // sees a failure after cleanup.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, __localDisposableStack, __localTransientScopeList);
                        }
                        finally
                        {
                            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            // Runs after every resolution, whether it succeeded or failed, handing
                            // the disposed flag, the just-decremented counter and the release
                            // handle to the helper.
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // These getters return shared container instances, so the client gets the same
                    // feature, option, culture and logger objects as every other consumer of those
                    // getters.
                    Models.Oidc.CurrentUserFeatures? __currentuserfeatures_64_0 = GetContainerInstanceCurrentUserFeatures_64_0();
                    Persistence.DeveloperOptions.DeveloperOptions? __developeroptions_66_0 = GetContainerInstanceDeveloperOptions_66_0();
                    ViewModels.Routing.UrlResolverFactory __urlresolverfactory_500_1 = GetContainerInstanceUrlResolverFactory_939_0();
                    ViewModels.Localization.Cultures __cultures_220_0 = GetContainerInstanceCultures_220_0();
                    Persistence.Option.Handling.AccountPreferencesHandling __accountpreferenceshandling_411_1 = GetContainerInstanceAccountPreferencesHandling_233_0();
                    ViewModels.Oidc.InactiveSubscriptionWarningPresenter? __inactivesubscriptionwarningpresenter_284_0 = GetContainerInstanceInactiveSubscriptionWarningPresenter_284_0();
                    Utilities.Logging.Logger? __logger_34_0 = GetContainerInstanceLogger_34_0();
                    // Built with new for each client rather than fetched from a cached getter, so
                    // this checker belongs only to the client built here. The logger and user
                    // features it receives are the same objects passed to the client.
                    Models.Oidc.Api.IInactiveSubscriptionChecker __localDeclaration_0_1230 = new Models.Oidc.InactiveSubscriptionChecker(__currentuserfeatures_64_0, __accountpreferenceshandling_411_1, __inactivesubscriptionwarningpresenter_284_0, __logger_34_0);
                    Utilities.DateTimeOffsetSource __datetimeoffsetsource_114_0 = GetContainerInstanceDateTimeOffsetSource_114_0();
                    // The cache gets its time source through an init property rather than a
                    // constructor argument. Like the checker, it is created fresh and is not
                    // shared through a getter.
                    Rpc.Ita.OneShot.InteractiveTextClientCache __interactivetextclientcache_1136_1 = new Rpc.Ita.OneShot.InteractiveTextClientCache(){
                        DateTimeOffsetSource = __datetimeoffsetsource_114_0
                    };
                    // The request factory comes from its own cached getter, so it is shared rather
                    // than built per client.
                    Rpc.Ita.OneShot.InteractiveTextClientRequestFactory __interactivetextclientrequestfactory_610_1 = GetContainerInstanceInteractiveTextClientRequestFactory_940_0();
                    // Five dependencies go through the constructor and five through init
                    // properties; the properties are all set in the same expression, so the client
                    // is never seen half-initialized by other threads.
                    Rpc.Ita.OneShot.InteractiveTextClient __instanceType = new Rpc.Ita.OneShot.InteractiveTextClient(__server_information_116_0, __httpclientbuilder_480_1, __currentuserfeatures_64_0, __developeroptions_66_0, __urlresolverfactory_500_1){
                        Cultures = __cultures_220_0,
                        InactiveSubscriptionChecker = __localDeclaration_0_1230,
                        Logger = __logger_34_0,
                        InteractiveTextClientCache = __interactivetextclientcache_1136_1,
                        InteractiveTextClientRequestFactory = __interactivetextclientrequestfactory_610_1
                    };
                    // Disposal may have begun while dependencies were resolving; throwing now
                    // keeps a client from being cached in a disposed container.
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Ita.OneShot.InteractiveTextClient\" instance anymore.");
                    }
                    // Registration happens before the field is published, so by the time any
                    // caller can see the client, its disposables are already tracked by the
                    // container.
                    _disposal_1_5.Push(__localDisposableStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(__localTransientScopeList);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Publishing is the last step inside the try. If anything above throws, the
                    // field stays null and a later call tries the whole build again.
                    _containerInstanceFieldInteractiveTextClient_1_624 = __instanceType;
                }
                catch(System.Exception exception)
                {
                    // A failed build passes its partly created disposables to the helper and
                    // rethrows what it returns; the field is left unset.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, __localDisposableStack, __localTransientScopeList);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Decrement and release run even when the build fails or the disposal check
                    // throws.
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the copied lock, which may differ from the field if the field has since
                // been cleared.
                containerInstanceLock_1_625?.Release();
            }
            // Reached only after a build by this call succeeded without an early return, so from
            // then on callers skip the lock because the field is already set.
            _containerInstanceLock_1_625 = null;
            // The field was set either by this call or by a caller that finished earlier, so it is
            // non-null here.
            return _containerInstanceFieldInteractiveTextClient_1_624!;
        }
        /// <summary>
        /// Returns the shared contextual popup preferences handler, built once from the options
        /// repository and then cached.
        /// </summary>
        Persistence.Option.Handling.ContextualPopupPreferencesHandling GetContainerInstanceContextualPopupPreferencesHandling_877_1(ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_877_0)
        {
            System.Collections.Generic.List<object?> __localTransientScopeList = new System.Collections.Generic.List<object?>();
            System.Collections.Concurrent.ConcurrentStack<object?> __localDisposableStack = new System.Collections.Concurrent.ConcurrentStack<object?>();
            
            if(_containerInstanceFieldContextualPopupPreferencesHandling_1_626 is not null)
            {
                return _containerInstanceFieldContextualPopupPreferencesHandling_1_626!;
            }
            
            var containerInstanceLock_1_627 = _containerInstanceLock_1_627;
            containerInstanceLock_1_627?.Wait();
            try
            {
                if(_containerInstanceFieldContextualPopupPreferencesHandling_1_626 is not null)
                {
                    return _containerInstanceFieldContextualPopupPreferencesHandling_1_626!;
                }
                
                if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.ContextualPopupPreferencesHandling\" instance anymore.");
                    }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The options repository is itself a cached container instance, so this
                    // handler reads and writes the same repository as its other users.
                    Persistence.IRepository<Persistence.Option.Entities.Options> __options_108_0 = GetContainerInstanceOptionsRepository_107_0();
                    Persistence.Option.Handling.ContextualPopupPreferencesHandling __instanceType = new Persistence.Option.Handling.ContextualPopupPreferencesHandling(__options_108_0);
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.ContextualPopupPreferencesHandling\" instance anymore.");
                    }
                    _disposal_1_5.Push(__localDisposableStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(__localTransientScopeList);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Set only after disposal registration succeeds; a failed build leaves the
                    // field null for a later retry.
                    _containerInstanceFieldContextualPopupPreferencesHandling_1_626 = __instanceType;
                }
                catch(System.Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, __localDisposableStack, __localTransientScopeList);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_627?.Release();
            }
            _containerInstanceLock_1_627 = null;
            return _containerInstanceFieldContextualPopupPreferencesHandling_1_626!;
        }
        /// <summary>
        /// Returns the shared text differ, which has no dependencies, so the guard and registration
        /// steps are all that surround a plain construction.
        /// </summary>
        Utilities.Text.TextDiffer GetContainerInstanceTextDiffer_882_1(ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_882_0)
        {
            System.Collections.Generic.List<object?> __localTransientScopeList = new System.Collections.Generic.List<object?>();
            System.Collections.Concurrent.ConcurrentStack<object?> __localDisposableStack = new System.Collections.Concurrent.ConcurrentStack<object?>();
            
            if(_containerInstanceFieldTextDiffer_1_628 is not null)
            {
                return _containerInstanceFieldTextDiffer_1_628!;
            }
            
            var containerInstanceLock_1_629 = _containerInstanceLock_1_629;
            containerInstanceLock_1_629?.Wait();
            try
            {
                if(_containerInstanceFieldTextDiffer_1_628 is not null)
                {
                    return _containerInstanceFieldTextDiffer_1_628!;
                }
                
                if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Text.TextDiffer\" instance anymore.");
                    }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // A parameterless construction; the disposal check right after it still
                    // applies in case the container was disposed during this call.
                    Utilities.Text.TextDiffer __instanceType = new Utilities.Text.TextDiffer();
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Text.TextDiffer\" instance anymore.");
                    }
                    // The local stack is pushed even when nothing was added to it, which keeps
                    // every getter's registration steps identical.
                    _disposal_1_5.Push(__localDisposableStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(__localTransientScopeList);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldTextDiffer_1_628 = __instanceType;
                }
                catch(System.Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, __localDisposableStack, __localTransientScopeList);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_629?.Release();
            }
            _containerInstanceLock_1_629 = null;
            return _containerInstanceFieldTextDiffer_1_628!;
        }
        /// <summary>
        /// Returns the scope instance of the mini view logger, built once per scope and cached in a
        /// scope field instead of a container field. Unlike the other getters here, the built
        /// object is itself pushed for disposal.
        /// </summary>
        ViewModels.MiniDeepL.MiniDeepLLogger GetScopeInstanceMiniDeepLLogger_883_1(ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_883_0)
        {
            System.Collections.Generic.List<object?> __localTransientScopeList = new System.Collections.Generic.List<object?>();
            System.Collections.Concurrent.ConcurrentStack<object?> __localDisposableStack = new System.Collections.Concurrent.ConcurrentStack<object?>();
            
            if(_scopeInstanceFieldMiniDeepLLogger_1_630 is not null)
            {
                return _scopeInstanceFieldMiniDeepLLogger_1_630!;
            }
            
            var scopeInstanceLock_1_631 = _scopeInstanceLock_1_631;
            scopeInstanceLock_1_631?.Wait();
            try
            {
                if(_scopeInstanceFieldMiniDeepLLogger_1_630 is not null)
                {
                    return _scopeInstanceFieldMiniDeepLLogger_1_630!;
                }
                
                if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger\" instance anymore.");
                    }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The logger is typed non-nullable here even though the interactive text
                    // client getter declares the same logger getter's result as nullable.
                    Utilities.Logging.Logger __logger_34_0 = GetContainerInstanceLogger_34_0();
                    // A fresh, empty popup request is created for each logger and not shared
                    // through a getter; the cast to the nullable type only fits the constructor's
                    // parameter.
                    ViewModels.ContextualPopup.Display.ContextualPopupRequest? __localDeclaration_114_1 =
                        (ViewModels.ContextualPopup.Display.ContextualPopupRequest?) new ViewModels.ContextualPopup.Display.ContextualPopupRequest(){}
                    ;
                    ViewModels.MiniDeepL.MiniDeepLLogger __instanceType = new ViewModels.MiniDeepL.MiniDeepLLogger(__logger_34_0, __localDeclaration_114_1);
                    // The logger is added to the local disposal stack before the disposal check,
                    // so if the check throws, the error handler receives it along with the rest of
                    // the stack.
                    __localDisposableStack.Push(__instanceType);
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger\" instance anymore.");
                    }
                    _disposal_1_5.Push(__localDisposableStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(__localTransientScopeList);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Assigned only after the stack holding the logger has been handed to the
                    // container, so the cached logger is disposed together with the container.
                    _scopeInstanceFieldMiniDeepLLogger_1_630 = __instanceType;
                }
                catch(System.Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, __localDisposableStack, __localTransientScopeList);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                scopeInstanceLock_1_631?.Release();
            }
            _scopeInstanceLock_1_631 = null;
            return _scopeInstanceFieldMiniDeepLLogger_1_630!;
        }
        /// <summary>
        /// Returns the shared writing style info provider, built once around the current texts view
        /// model and then cached.
        /// </summary>
        Models.Write.WriteStyleInfoProvider GetContainerInstanceWriteStyleInfoProvider_892_1(ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_892_0)
        {
            System.Collections.Generic.List<object?> __localTransientScopeList = new System.Collections.Generic.List<object?>();
            System.Collections.Concurrent.ConcurrentStack<object?> __localDisposableStack = new System.Collections.Concurrent.ConcurrentStack<object?>();
            
            if(_containerInstanceFieldWriteStyleInfoProvider_1_632 is not null)
            {
                return _containerInstanceFieldWriteStyleInfoProvider_1_632!;
            }
            
            var containerInstanceLock_1_633 = _containerInstanceLock_1_633;
            containerInstanceLock_1_633?.Wait();
            try
            {
                if(_containerInstanceFieldWriteStyleInfoProvider_1_632 is not null)
                {
                    return _containerInstanceFieldWriteStyleInfoProvider_1_632!;
                }
                
                if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Write.WriteStyleInfoProvider\" instance anymore.");
                    }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The texts view model comes from a cached getter, so the provider reads the
                    // same text source as the other users of that getter.
                    MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel __currenttextsviewmodel_873_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    Models.Write.WriteStyleInfoProvider __instanceType = new Models.Write.WriteStyleInfoProvider(__currenttextsviewmodel_873_0);
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Write.WriteStyleInfoProvider\" instance anymore.");
                    }
                    _disposal_1_5.Push(__localDisposableStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(__localTransientScopeList);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldWriteStyleInfoProvider_1_632 = __instanceType;
                }
                catch(System.Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, __localDisposableStack, __localTransientScopeList);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_633?.Release();
            }
            _containerInstanceLock_1_633 = null;
            return _containerInstanceFieldWriteStyleInfoProvider_1_632!;
        }
        /// <summary>
        /// Builds the shared URL resolver factory for the mini view path. The view model argument
        /// is forwarded to the regional service mapper getter.
        /// </summary>
        ViewModels.Routing.UrlResolverFactory GetContainerInstanceUrlResolverFactory_898_1(ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_898_0)
        {
            System.Collections.Generic.List<object?> __localTransientScopeList = new System.Collections.Generic.List<object?>();
            System.Collections.Concurrent.ConcurrentStack<object?> __localDisposableStack = new System.Collections.Concurrent.ConcurrentStack<object?>();
            
            if(_containerInstanceFieldUrlResolverFactory_1_634 is not null)
            {
                return _containerInstanceFieldUrlResolverFactory_1_634!;
            }
            
            var containerInstanceLock_1_635 = _containerInstanceLock_1_635;
            containerInstanceLock_1_635?.Wait();
            try
            {
                if(_containerInstanceFieldUrlResolverFactory_1_634 is not null)
                {
                    return _containerInstanceFieldUrlResolverFactory_1_634!;
                }
                
                if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.UrlResolverFactory\" instance anymore.");
                    }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // This mapper comes from the getter that takes the view model, whereas the
                    // getter below resolves its mapper without one.
                    Models.Routing.RegionalizedServiceMapper __regionalizedservicemapper_922_1 = GetContainerInstanceRegionalizedServiceMapper_922_1(iMiniDeepLViewModel_898_0);
                    Models.Oidc.CurrentUser __currentuser_44_0 = GetContainerInstanceCurrentUser_44_0();
                    // The feature gates manager is read straight from a container field, not
                    // through a getter, so it must already be set before this runs.
                    ViewModels.Routing.UrlResolverFactory __instanceType = new ViewModels.Routing.UrlResolverFactory(_initializedFeatureGatesManager_1_10, __regionalizedservicemapper_922_1, __currentuser_44_0);
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.UrlResolverFactory\" instance anymore.");
                    }
                    _disposal_1_5.Push(__localDisposableStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(__localTransientScopeList);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // This is the same field and lock that the getter below uses, so whichever of
                    // the two builds first decides which mapper the shared factory holds. For
                    // example, if this method runs first, later calls to the other getter return
                    // this factory with the view-model-based mapper.
                    _containerInstanceFieldUrlResolverFactory_1_634 = __instanceType;
                }
                catch(System.Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, __localDisposableStack, __localTransientScopeList);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_635?.Release();
            }
            _containerInstanceLock_1_635 = null;
            return _containerInstanceFieldUrlResolverFactory_1_634!;
        }
        /// <summary>
        /// Builds the same shared URL resolver factory without a view model; the interactive text
        /// client resolves its factory through this method.
        /// </summary>
        ViewModels.Routing.UrlResolverFactory GetContainerInstanceUrlResolverFactory_939_0()
        {
            System.Collections.Generic.List<object?> __localTransientScopeList = new System.Collections.Generic.List<object?>();
            System.Collections.Concurrent.ConcurrentStack<object?> __localDisposableStack = new System.Collections.Concurrent.ConcurrentStack<object?>();
            
            if(_containerInstanceFieldUrlResolverFactory_1_634 is not null)
            {
                return _containerInstanceFieldUrlResolverFactory_1_634!;
            }
            
            var containerInstanceLock_1_635 = _containerInstanceLock_1_635;
            containerInstanceLock_1_635?.Wait();
            try
            {
                if(_containerInstanceFieldUrlResolverFactory_1_634 is not null)
                {
                    return _containerInstanceFieldUrlResolverFactory_1_634!;
                }
                
                if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.UrlResolverFactory\" instance anymore.");
                    }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Uses the regional service mapper from the parameterless getter, unlike the
                    // variant above, but stores the result in the same cached field.
                    Models.Routing.RegionalizedServiceMapper __regionalizedservicemapper_943_0 = GetContainerInstanceRegionalizedServiceMapper_943_0();
                    Models.Oidc.CurrentUser __currentuser_44_0 = GetContainerInstanceCurrentUser_44_0();
                    // The dependencies other than the mapper match the variant above: the same
                    // feature gates field and the same cached current user.
                    ViewModels.Routing.UrlResolverFactory __instanceType = new ViewModels.Routing.UrlResolverFactory(_initializedFeatureGatesManager_1_10, __regionalizedservicemapper_943_0, __currentuser_44_0);
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.UrlResolverFactory\" instance anymore.");
                    }
                    _disposal_1_5.Push(__localDisposableStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(__localTransientScopeList);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // If the other variant already built the factory, the checks before this point
                    // return early and this assignment never runs.
                    _containerInstanceFieldUrlResolverFactory_1_634 = __instanceType;
                }
                catch(System.Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, __localDisposableStack, __localTransientScopeList);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_635?.Release();
            }
            _containerInstanceLock_1_635 = null;
            return _containerInstanceFieldUrlResolverFactory_1_634!;
        }
        /// <summary>
        /// Returns the shared interactive text client request factory, built once with the app info
        /// set through an init property.
        /// </summary>
        Rpc.Ita.OneShot.InteractiveTextClientRequestFactory GetContainerInstanceInteractiveTextClientRequestFactory_899_1(ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_899_0)
        {
            System.Collections.Generic.List<object?> __localTransientScopeList = new System.Collections.Generic.List<object?>();
            System.Collections.Concurrent.ConcurrentStack<object?> __localDisposableStack = new System.Collections.Concurrent.ConcurrentStack<object?>();
            
            if(_containerInstanceFieldInteractiveTextClientRequestFactory_1_636 is not null)
            {
                return _containerInstanceFieldInteractiveTextClientRequestFactory_1_636!;
            }
            
            var containerInstanceLock_1_637 = _containerInstanceLock_1_637;
            containerInstanceLock_1_637?.Wait();
            try
            {
                if(_containerInstanceFieldInteractiveTextClientRequestFactory_1_636 is not null)
                {
                    return _containerInstanceFieldInteractiveTextClientRequestFactory_1_636!;
                }
                
                if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Ita.OneShot.InteractiveTextClientRequestFactory\" instance anymore.");
                    }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The app info is a cached container instance, so each request factory built
                    // here gets the same app information object.
                    Models.App.IAppInfo __appinfo_45_0 = GetContainerInstanceAppInfo_45_0();
                    // The factory has no constructor arguments; its only dependency is set through
                    // an init property in the same expression that creates it.
                    Rpc.Ita.OneShot.InteractiveTextClientRequestFactory __instanceType = new Rpc.Ita.OneShot.InteractiveTextClientRequestFactory(){
                        AppInfo = __appinfo_45_0
                    };
                    if(Disposed_1_2)
                    {
                        throw new System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Ita.OneShot.InteractiveTextClientRequestFactory\" instance anymore.");
                    }
                    _disposal_1_5.Push(__localDisposableStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(__localTransientScopeList);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Set only after disposal registration succeeds, as in the other getters, so a
                    // failure leaves the field null and allows a later retry.
                    _containerInstanceFieldInteractiveTextClientRequestFactory_1_636 = __instanceType;
                }
                catch(System.Exception exception)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, __localDisposableStack, __localTransientScopeList);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_637?.Release();
            }
            // Cleared only after a successful build by this call; callers that arrive later find
            // the field set and skip the lock.
            _containerInstanceLock_1_637 = null;
            return _containerInstanceFieldInteractiveTextClientRequestFactory_1_636!;
        }
    }
}
