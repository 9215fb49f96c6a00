/*
 * Lazily builds and caches two container-wide instances on the partial Container class: a
 * WriteBridge and a StatisticSenderFactory. Each getter first reads its cache field without
 * locking. If that misses, it waits on its own semaphore, checks the field again, checks for
 * disposal, and only then builds the instance. While building, it raises the resolution counter
 * and collects disposables into a stack and a list, which go to the container's disposal
 * collections after a final disposed check. Dependencies come from other cached getters, from
 * direct constructor calls, or from Lazy and Func wrappers that repeat the same steps when they
 * run.
 */
#pragma warning disable
#nullable enable

namespace DeepL.DI;

internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
{
#pragma warning restore

    /// <summary>
    /// Returns the one WriteBridge held by this container and creates it on the first call. Later
    /// calls return the cached field without taking the lock. If creation throws, the field stays
    /// null and the lock stays in place, so the next call retries under the lock.
    /// </summary>
    private global::DeepL.ViewModels.Write.WriteBridge GetContainerInstanceWriteBridge_146_0()
    {
        // Collects disposables meant for the transient-scope list. On failure it goes to the
        // dispose helper; on success it is added to transientScopeDisposal_1_23.
        global::System.Collections.Generic.List<object> @as = new();
        // Collects disposables owned by this resolution. The finished WriteBridge is pushed here,
        // and the whole stack is pushed onto _disposal_1_5 once construction succeeds.
        global::System.Collections.Concurrent.ConcurrentStack<object> by = new();

        // Fast path with no locking. The cast to object makes this a plain reference test.
        if ((object?)_containerInstanceFieldWriteBridge_1_196 != null)
        {
            return _containerInstanceFieldWriteBridge_1_196;
        }

        // Copying the semaphore into a local makes the Release in the outer finally hit the same
        // object that was waited on. This holds even after a successful creation sets the field to
        // null.
        var containerInstanceLock_1_197 = _containerInstanceLock_1_197;
        // The field is null once the instance has been built, so a caller that reads it late skips
        // waiting. The second field check then returns the cached value.
        containerInstanceLock_1_197?.Wait();
        try
        {
            // Second check. Example: threads A and B both miss the fast path, and A takes the lock
            // and builds the bridge. After waiting, B returns A's instance here instead of
            // building a second one.
            if ((object?)_containerInstanceFieldWriteBridge_1_196 != null)
            {
                return _containerInstanceFieldWriteBridge_1_196;
            }
            // Refuses to start a new resolution once the container is disposed. Nothing has been
            // created yet, so there is nothing to clean up.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Write.WriteBridge\" instance anymore.");
            }
            try
            {
                // Counts this resolution as in flight. The matching decrement is in the finally
                // block, so the count returns to its previous value whether construction succeeds
                // or throws.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Each of these getters returns a shared container instance, resolving it under
                // its own lock the first time. The WriteBridge therefore shares these objects with
                // every other consumer of the same getters.
                global::DeepL.Utilities.Events.EventAggregator localInstance46 = GetContainerInstanceEventAggregator_61_0();
                global::DeepL.ViewModels.Localization.Cultures localInstance49 = GetContainerInstanceCultures_220_0();
                global::DeepL.ViewModels.Theming.UiThemingViewModel localInstance50 = GetContainerInstanceUiThemingViewModel_139_0();
                global::DeepL.Models.Oidc.CurrentUserFeatures localInstance51 = GetContainerInstanceCurrentUserFeatures_64_0();
                global::DeepL.Views.Ocr.DisplayScreenCaptureView localInstance52 = GetContainerInstanceDisplayScreenCaptureView_221_0();
                global::DeepL.ViewModels.MainWindow.ManageMainWindow localInstance53 = GetContainerInstanceManageMainWindow_51_0();
                global::DeepL.Models.Oidc.CurrentUser localInstance54 = GetContainerInstanceCurrentUser_44_0();
                global::DeepL.Views.Oidc.DisplayOidcLogin localInstance55 = GetContainerInstanceDisplayOidcLogin_77_0();
                global::DeepL.ViewModels.Browser.WebViewConfigurationProvider localInstance56 = GetContainerInstanceWebViewConfigurationProvider_223_0();
                global::DeepL.Persistence.Option.Handling.WriteConfigurationHandling localInstance57 = GetContainerInstanceWriteConfigurationHandling_245_0();
                // Deferred ICurrentIdentity for the Redactor. The body runs only when the Lazy's
                // value is first read, which can be after this method has returned and released
                // its lock. That is why it has its own disposed checks, counter updates and
                // disposal hand-off. With the default Lazy constructor the body runs at most once,
                // and an exception it throws is cached and rethrown on later reads.
                global::System.Lazy<global::DeepL.Models.Oidc.Api.ICurrentIdentity> localInstance58 = new(() =>
                {
                    // Per-creation disposal collections. They are kept apart from the outer ones
                    // because the outer method may already have handed its collections on when
                    // this body runs.
                    global::System.Collections.Generic.List<object> localAs59 = new();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localBy60 = new();
                    // A Lazy first read after disposal fails here before anything is created.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.Models.Oidc.Api.ICurrentIdentity localInstance61 = CreateICurrentIdentity_334_2(localBy60, localAs59);
                        // Disposal may have begun while the identity was being created. Throwing
                        // here sends the new object to the catch block to be disposed, instead of
                        // returning it from a disposed container.
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                        }
                        // Hands this creation's disposables to the container before returning, so
                        // the container's disposal covers them.
                        _disposal_1_5.Push(localBy60);
                        // transientScopeDisposal_1_23 is shared between resolutions, so additions
                        // are serialised with its semaphore. The Release sits in finally so a
                        // failing AddRange cannot leave the semaphore held.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localAs59);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance61;
                    }
                    catch (global::System.Exception localException65)
                    {
                        // The helper receives the collected objects so anything already created is
                        // cleaned up. It returns the exception, which is then thrown.
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException65, localBy60, localAs59);
                    }
                    finally
                    {
                        // Runs on every exit path. After the decrement, the helper is given the
                        // disposed flag and the counter, so it sees each resolution finish.
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // Same deferred pattern as the identity above, here for the IAppInfo passed to the
                // Redactor.
                global::System.Lazy<global::DeepL.Models.App.IAppInfo> localInstance67 = new(() =>
                {
                    global::System.Collections.Generic.List<object> localAs68 = new();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localBy69 = new();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.Models.App.IAppInfo localInstance70 = CreateIAppInfo_269_2(localBy69, localAs68);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                        }
                        _disposal_1_5.Push(localBy69);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localAs68);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance70;
                    }
                    catch (global::System.Exception localException71)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException71, localBy69, localAs68);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // This Redactor goes to the WriteBridge constructor. A second, separate Redactor
                // with its own Lazy dependencies is built further down for the JavaScript logger.
                global::DeepL.Models.Redact.IRedactor localInstance73 = new global::DeepL.Models.Redact.Redactor(localInstance58, localInstance67);
                global::DeepL.ViewModels.Dialogs.DisplayExternalSites localInstance74 = GetContainerInstanceDisplayExternalSites_134_0();
                global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter localInstance75 = GetContainerInstanceClipboardReaderWriter_239_0();
                // Objects built directly with new are not added to by or @as in this method.
                global::DeepL.Utilities.Native.INativeMethods localInstance76 = new global::DeepL.Utilities.Native.NativeMethods();
                global::DeepL.Models.Browser.IFooterTextProvider localInstance77 = new global::DeepL.Models.Browser.FooterTextProvider();
                // The shared CurrentUserFeatures instance is passed as its interface. The same
                // instance is also given to InactiveSubscriptionChecker and WriteBridge.
                global::DeepL.Models.Browser.ITextPostProcessor localInstance78 = new global::DeepL.Models.Browser.TextPostProcessor((global::DeepL.Models.Oidc.Api.ICurrentUserFeatures)localInstance51, localInstance77);
                global::DeepL.Utilities.Logging.Logger localInstance79 = GetContainerInstanceLogger_34_0();
                // The paster is wrapped in its logging decorator. The one ClipboardReaderWriter
                // instance serves as both clipboard writer and clipboard reader. The same Logger
                // instance goes to both the inner paster and the decorator.
                global::DeepL.Models.Browser.ITextPaster localInstance80 = new global::DeepL.Models.Browser.TextPasterLoggingDecorator(new global::DeepL.Models.Browser.TextPaster((global::DeepL.Models.Browser.IClipboardWriter)localInstance75, (global::DeepL.Models.Browser.IClipboardReader)localInstance75, localInstance76, localInstance78, (global::DeepL.Utilities.Logging.ILogger)localInstance79), (global::DeepL.Utilities.Logging.ILogger)localInstance79);
                global::DeepL.Views.Preferences.DisplayPreferencesView localInstance81 = GetContainerInstanceDisplayPreferencesView_137_0();
                global::DeepL.Views.FeaturesModal.DisplayFeaturesModalView localInstance82 = GetContainerInstanceDisplayFeaturesModalView_224_0();
                global::DeepL.ViewModels.FeaturesModal.FeaturesModalReadState localInstance83 = GetContainerInstanceFeaturesModalReadState_225_0();
                global::DeepL.Models.Oidc.CurrentIdentity localInstance84 = GetContainerInstanceCurrentIdentity_76_0();
                global::DeepL.ViewModels.Installer.InstallationDateProvider localInstance85 = GetContainerInstanceInstallationDateProvider_159_0();
                global::DeepL.Models.Oidc.CurrentProCountryState localInstance86 = GetContainerInstanceCurrentProCountryState_226_0();
                global::DeepL.Views.Oidc.DisplayOidcSignUp localInstance87 = GetContainerInstanceDisplayOidcSignUp_231_0();
                global::DeepL.ViewModels.MainWindow.MainWindowActivationObserver localInstance88 = GetContainerInstanceMainWindowActivationObserver_52_0();
                global::DeepL.ViewModels.MainWindow.MainWindowMinimizedObserver localInstance89 = GetContainerInstanceMainWindowMinimizedObserver_232_0();
                global::DeepL.Persistence.Option.Handling.AccountPreferencesHandling localInstance90 = GetContainerInstanceAccountPreferencesHandling_233_0();
                global::DeepL.ViewModels.Oidc.InactiveSubscriptionWarningPresenter localInstance91 = GetContainerInstanceInactiveSubscriptionWarningPresenter_284_0();
                // Built for this resolution rather than fetched from a cached getter. It reaches
                // WriteBridge through an object initializer, not the constructor.
                global::DeepL.Models.Oidc.Api.IInactiveSubscriptionChecker localInstance92 = new global::DeepL.Models.Oidc.InactiveSubscriptionChecker((global::DeepL.Models.Oidc.Api.ICurrentUserFeatures)localInstance51, (global::DeepL.Models.OptionsHandling.IAccountPreferencesHandling)localInstance90, (global::DeepL.Models.Oidc.IInactiveSubscriptionWarningPresenter)localInstance91, (global::DeepL.Utilities.Logging.ILogger)localInstance79);
                global::DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory localInstance93 = GetContainerInstanceFeatureUsageHistory_68_0();
                // Fresh Lazy wrappers, so the second Redactor resolves its own identity and app
                // info independently of the first.
                global::System.Lazy<global::DeepL.Models.Oidc.Api.ICurrentIdentity> localInstance94 = new(() =>
                {
                    global::System.Collections.Generic.List<object> localAs95 = new();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localBy96 = new();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.Models.Oidc.Api.ICurrentIdentity localInstance97 = CreateICurrentIdentity_334_2(localBy96, localAs95);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                        }
                        _disposal_1_5.Push(localBy96);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localAs95);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance97;
                    }
                    catch (global::System.Exception localException101)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException101, localBy96, localAs95);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                global::System.Lazy<global::DeepL.Models.App.IAppInfo> localInstance103 = new(() =>
                {
                    global::System.Collections.Generic.List<object> localAs104 = new();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localBy105 = new();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.Models.App.IAppInfo localInstance106 = CreateIAppInfo_269_2(localBy105, localAs104);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                        }
                        _disposal_1_5.Push(localBy105);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localAs104);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance106;
                    }
                    catch (global::System.Exception localException107)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException107, localBy105, localAs104);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // This Redactor is given only to the JavaScriptLogger below.
                global::DeepL.Models.Redact.IRedactor localInstance109 = new global::DeepL.Models.Redact.Redactor(localInstance94, localInstance103);
                global::DeepL.ViewModels.Routing.ServerInformation localInstance110 = GetContainerInstanceServerInformation_33_0();
                global::DeepL.Utilities.Environment.RunMode localInstance111 = GetContainerInstanceRunMode_162_0();
                global::DeepL.ViewModels.Browser.IJavaScriptLogger localInstance112 = new global::DeepL.ViewModels.Browser.JavaScriptLogger((global::DeepL.Utilities.Logging.ILogger)localInstance79, localInstance109, (global::DeepL.Models.Routing.IServerInformation)localInstance110, (global::DeepL.Utilities.Environment.IRunMode)localInstance111);
                // Logger is supplied through a property initializer rather than a constructor
                // argument.
                global::DeepL.ViewModels.Browser.IFunctionScriptFormatter localInstance113 = new global::DeepL.ViewModels.Browser.FunctionScriptFormatter() { Logger = (global::DeepL.Utilities.Logging.ILogger)localInstance79 };
                global::DeepL.Utilities.UiTest.UiTestManager localInstance114 = GetContainerInstanceUiTestManager_97_0();
                // The twenty-two dependencies resolved above go to the constructor in this order,
                // each cast to the interface its parameter expects. The remaining six are set as
                // init properties after the constructor runs, so they are not available inside the
                // constructor.
                global::DeepL.ViewModels.Write.WriteBridge localInstance115 = new global::DeepL.ViewModels.Write.WriteBridge((global::DeepL.Utilities.Events.IEventPublisher)localInstance46, (global::DeepL.Models.Localization.ICultures)localInstance49, (global::DeepL.ViewModels.Theming.IUiThemingViewModel)localInstance50, (global::DeepL.Models.Oidc.Api.ICurrentUserFeatures)localInstance51, (global::DeepL.ViewModels.Ocr.Display.IDisplayScreenCaptureView)localInstance52, (global::DeepL.ViewModels.MainWindow.Display.ISwitchMainWindowPage)localInstance53, (global::DeepL.Models.Oidc.Api.ICurrentUser)localInstance54, (global::DeepL.ViewModels.Oidc.Display.IDisplayOidcLogin)localInstance55, (global::DeepL.ViewModels.Browser.IWebViewConfigurationProvider)localInstance56, (global::DeepL.Models.OptionsHandling.IWriteConfigurationHandling)localInstance57, localInstance73, (global::DeepL.ViewModels.Dialogs.Display.IDisplayExternalSitesForBrowser)localInstance74, localInstance80, (global::DeepL.ViewModels.Preferences.Display.IDisplayPreferencesView)localInstance81, (global::DeepL.ViewModels.FeaturesModal.Display.IDisplayFeaturesModalView)localInstance82, (global::DeepL.ViewModels.FeaturesModal.Display.IFeaturesModalReadState)localInstance83, (global::DeepL.Models.Oidc.Api.ICurrentIdentity)localInstance84, (global::DeepL.ViewModels.Installer.IInstallationDateProvider)localInstance85, (global::DeepL.Models.Oidc.Api.ISetCurrentProCountryState)localInstance86, (global::DeepL.ViewModels.Oidc.Display.IDisplayOidcSignUp)localInstance87, (global::DeepL.ViewModels.MainWindow.Display.IMainWindowActivationObserver)localInstance88, (global::DeepL.ViewModels.MainWindow.Display.IMainWindowMinimizedObserver)localInstance89) { InactiveSubscriptionChecker = localInstance92, FeatureUsageHistory = (global::DeepL.Models.FeatureUsageHistory.IFeatureUsageHistory)localInstance93, JavaScriptLogger = localInstance112, Logger = (global::DeepL.Utilities.Logging.ILogger)localInstance79, FunctionScriptFormatter = localInstance113, UiTestManager = (global::DeepL.Utilities.UiTest.IUiTestManager)localInstance114 };
                global::DeepL.ViewModels.Write.WriteBridge localInstance116 = localInstance115;
                by.Push(localInstance116);
                // Disposal may have started while dependencies were being built. Throwing here
                // disposes the new bridge through the catch block instead of caching it in a
                // disposed container.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Write.WriteBridge\" instance anymore.");
                }
                // Hands the collected objects to the container's disposal stack only after the
                // last disposed check. They are therefore registered once, and only for a live
                // container.
                _disposal_1_5.Push(by);
                // Same guarded hand-off of the transient list as in the Lazy bodies.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(@as);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Publishing the instance is the last step inside the try, so the field is never
                // set for an object whose registration failed.
                _containerInstanceFieldWriteBridge_1_196 = localInstance116;
            }
            catch (global::System.Exception localException117)
            {
                // Any failure, including the ObjectDisposedException thrown above, sends the
                // collected objects to the helper. The helper disposes them and returns the
                // exception to rethrow, and the cache field stays null.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException117, by, @as);
            }
            finally
            {
                // Balances the increment made before construction, on both success and failure,
                // then lets the helper see the new count.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Releases the semaphore captured earlier. If the captured value was null, no wait
            // took place and nothing is released.
            containerInstanceLock_1_197?.Release();
        }

        // Reached only after a successful build, not after a return from the second check or an
        // exception. Dropping the lock lets any later caller that misses the fast path skip the
        // semaphore.
        _containerInstanceLock_1_197 = null;
        return _containerInstanceFieldWriteBridge_1_196;
    }

    /// <summary>
    /// Returns the one StatisticSenderFactory of this container. It uses the same double-checked
    /// locking, disposed checks and disposal hand-off as the WriteBridge getter above.
    /// </summary>
    private global::DeepL.Rpc.Statistics.StatisticSenderFactory GetContainerInstanceStatisticSenderFactory_151_0()
    {
        global::System.Collections.Generic.List<object> @as = new();
        global::System.Collections.Concurrent.ConcurrentStack<object> by = new();

        // Fast path; once the factory is cached, no lock is touched.
        if ((object?)_containerInstanceFieldStatisticSenderFactory_1_198 != null)
        {
            return _containerInstanceFieldStatisticSenderFactory_1_198;
        }

        // Each cached instance has its own semaphore, so building this factory never waits on the
        // WriteBridge lock.
        var containerInstanceLock_1_199 = _containerInstanceLock_1_199;
        containerInstanceLock_1_199?.Wait();
        try
        {
            if ((object?)_containerInstanceFieldStatisticSenderFactory_1_198 != null)
            {
                return _containerInstanceFieldStatisticSenderFactory_1_198;
            }
            // A disposed container fails here before any dependency is resolved.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.StatisticSenderFactory\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Shared UI test manager, the same instance the WriteBridge receives.
                global::DeepL.Utilities.UiTest.UiTestManager localInstance118 = GetContainerInstanceUiTestManager_97_0();
                // Unlike the Lazy wrappers, a Func runs its body on every call. Each invocation
                // creates a new StatisticSender with its own disposal collections, which are
                // registered with the container on success.
                global::System.Func<global::DeepL.Rpc.Statistics.StatisticSender> localInstance120 = new(() =>
                {
                    global::System.Collections.Generic.List<object> localAs121 = new();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localBy122 = new();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.StatisticSender\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // CreateStatisticSender_285_2 is handed the local collections, so
                        // disposables it creates are tracked for this call alone.
                        global::DeepL.Rpc.Statistics.StatisticSender localInstance123 = CreateStatisticSender_285_2(localBy122, localAs121);
                        // A sender created while disposal began is disposed through the catch
                        // block rather than returned.
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.StatisticSender\" instance anymore.");
                        }
                        _disposal_1_5.Push(localBy122);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localAs121);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance123;
                    }
                    catch (global::System.Exception localException124)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException124, localBy122, localAs121);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // Same per-call pattern, producing a new StatisticSenderToFile each time the
                // delegate is invoked.
                global::System.Func<global::DeepL.Rpc.Statistics.StatisticSenderToFile> localInstance127 = new(() =>
                {
                    global::System.Collections.Generic.List<object> localAs128 = new();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localBy129 = new();
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.StatisticSenderToFile\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        global::DeepL.Rpc.Statistics.StatisticSenderToFile localInstance130 = CreateStatisticSenderToFile_286_2(localBy129, localAs128);
                        if (Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.StatisticSenderToFile\" instance anymore.");
                        }
                        _disposal_1_5.Push(localBy129);
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(localAs128);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        return localInstance130;
                    }
                    catch (global::System.Exception localException131)
                    {
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException131, localBy129, localAs128);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // The factory holds both delegates and the test manager through init properties.
                // No sender is created here; senders are created only when a delegate is called.
                global::DeepL.Rpc.Statistics.StatisticSenderFactory localInstance133 = new global::DeepL.Rpc.Statistics.StatisticSenderFactory() { UiTestManager = (global::DeepL.Utilities.UiTest.IUiTestManager)localInstance118, RpcFactory = localInstance120, FileFactory = localInstance127 };
                // Same late disposed check as for the bridge, so a container disposed during
                // construction never caches the factory.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Statistics.StatisticSenderFactory\" instance anymore.");
                }
                // The outer collections are handed on even though this method adds nothing to them
                // itself. Each delegate call registers its own collections separately.
                _disposal_1_5.Push(by);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(@as);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Set only after registration succeeded.
                _containerInstanceFieldStatisticSenderFactory_1_198 = localInstance133;
            }
            catch (global::System.Exception localException134)
            {
                // On failure, the objects collected for this resolution go to the dispose helper
                // and its returned exception is thrown. The field stays null, so a later call
                // retries under the lock.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException134, by, @as);
            }
            finally
            {
                // Balances the increment made before the factory's construction, then reports the
                // new count to the helper.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Releases the semaphore captured before waiting, even if the field was cleared
            // meanwhile.
            containerInstanceLock_1_199?.Release();
        }

        // As for the bridge, the lock is dropped only after a successful build.
        _containerInstanceLock_1_199 = null;
        return _containerInstanceFieldStatisticSenderFactory_1_198;
    }
}
