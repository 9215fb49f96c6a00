/*
 * Resolves seven single instances that live as long as the Container, each through a method that
 * builds the object on its first call and caches it in a field. Each of these methods follows the
 * same path: a check of the cache field without a lock, then a per-instance lock with a second
 * check, and a disposed check. It then resolves dependencies through other container getters,
 * checks for disposal again, and registers the disposables collected during the build with the
 * container. Only after that does it publish the cached field. A shared resolution counter is
 * raised around each build and passed with the disposed state to
 * DisposeUtility.ReleaseDisposeAsync_0_21 afterwards, and failures go through
 * DisposeUtility.DisposeExceptionHandlingSyncOnly_0_19.
 */
#nullable enable annotations
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.Views;
using DeepL.Views.B2B;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Oidc;
using MrMeeseeks.ResXToViewModelGenerator;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.Theming;
using DeepL.Utilities.Performance;
using DeepL.Utilities.UiTest;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Statistics;
using DeepL.Views.Ocr;
using DeepL.ViewModels.TranslationHistory;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Views.Preferences;
using DeepL.Utilities.Security;
using DeepL.Views.SleepMode;
using DeepL.Utilities.WindowsToast;
using DeepL.ViewModels.ContextualPopup;
using DeepL.Rpc.Oidc.NonInteractive;
using DeepL.Utilities;
using DeepL.ViewModels.TrayIcon;
using DeepL.Persistence.ABExperimentation;
using DeepL.Rpc.Oidc.Discovery;
using DeepL.Rpc;
using DeepL.Models.RequestHeader;

namespace DeepL
{
    namespace DI
    {
        internal sealed partial class Container : IAsyncDisposable, IDisposable {
            /// <summary>
            /// Returns the one AutomationClickTrigger of this container, building it from the
            /// automation manager, the dispatcher scheduler and the background scheduler on the
            /// first call; later calls return the cached field without locking.
            /// </summary>
            private AutomationClickTrigger GetContainerInstanceAutomationClickTrigger_294_0() {
                // Collects transient disposables created while building; none are added in this
                // method, so the list stays empty but still goes through the same registration and
                // failure path.
                var transientDisposables = new System.Collections.Generic.List<object>();
                // Holds disposables owned by this build; the whole stack is later pushed onto the
                // container's disposal stack as one unit.
                var localDisposables = new ConcurrentStack<object>();

                // Fast path without the lock: the field is never cleared in these methods, so a
                // non-null value is a finished, registered instance.
                if (this._containerInstanceFieldAutomationClickTrigger_1_322 is not null) {
                    return this._containerInstanceFieldAutomationClickTrigger_1_322;
                }

                // The lock is read into a local because the field is set to null after the first
                // successful build. A thread that already read it still waits on and releases the
                // same object, while a null local means the build has finished and locking is
                // skipped.
                var containerInstanceLock_1_323 = this._containerInstanceLock_1_323;
                containerInstanceLock_1_323?.Wait();
                try {
                    // Second check under the lock: a thread that waited while another built the
                    // instance returns that instance instead of building a second one.
                    if (this._containerInstanceFieldAutomationClickTrigger_1_322 is not null) {
                        return this._containerInstanceFieldAutomationClickTrigger_1_322;
                    }

                    // Refuses to start a build once disposal has begun, so no new object is
                    // created after the container's cleanup.
                    if (this.Disposed_1_2) {
                        throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Assistant.AutomationClickTrigger"" instance anymore.");
                    }
                    try {
                        // Marks a resolution as in progress; the counter is lowered in the finally
                        // block and then passed to ReleaseDisposeAsync_0_21 together with the
                        // disposed flag.
                        Interlocked.Increment(ref this.resolutionCounter_1_21);

                        // Dependencies are fetched through their own container getters, each with
                        // its own lock, so the same objects are handed to any other consumer of
                        // those getters.
                        var automationManager_159_10 = this.GetContainerInstanceAutomationManager_290_0()
    ;
var Scheduler_80_29 = this.GetContainerInstanceDispatcherSchedulerOwner_49_0()
    ;
var BackgroundScheduler_15_79 = this.GetContainerInstanceAppIndependentSchedulersOwner_46_0()
    ;
var containerInstanceFieldAutomationClickTrigger_1_322 = new AutomationClickTrigger(automationManager_159_10, Scheduler_80_29, BackgroundScheduler_15_79)
;
                        // Records the new trigger as owned by this build, so it is among the
                        // disposables handed to the failure handler if a later step throws, and to
                        // the container's disposal stack otherwise.
                        localDisposables.Push(containerInstanceFieldAutomationClickTrigger_1_322);
                        // Checks again because the container can begin disposing while the
                        // dependencies above are resolved; throwing here sends the new instance to
                        // the failure handler instead of caching it.
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Assistant.AutomationClickTrigger"" instance anymore.");
                        }
                        // Hands the owned disposables to the container's disposal stack; this
                        // happens before the field is published, so a cached instance is already
                        // registered for disposal.
                        this._disposal_1_5.Push(localDisposables);

                        // Transient disposables are appended under their own lock, separate from
                        // the per-instance lock, since resolutions on other threads append to the
                        // same list.
                        this.transientScopeDisposalLock_1_24.Wait();
                        try {
                            this.transientScopeDisposal_1_23.AddRange(transientDisposables);
                        } finally {
                            this.transientScopeDisposalLock_1_24.Release();
                        }

                        // Publishing the field is the last step, so the lock-free check at the top
                        // only sees an instance whose registration is complete.
                        this._containerInstanceFieldAutomationClickTrigger_1_322 = containerInstanceFieldAutomationClickTrigger_1_322;
                    } catch(Exception __e) {
                        // On any failure, the exception, the owned disposables and the transients
                        // go to DisposeExceptionHandlingSyncOnly_0_19, and the exception it
                        // returns is thrown; the field stays null and the lock is kept, so a later
                        // call tries the build again.
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, __e, localDisposables, transientDisposables);
                    } finally {
                        // Runs on success and failure alike, so the counter returns to its earlier
                        // value before it is passed to ReleaseDisposeAsync_0_21.
                        Interlocked.Decrement(ref this.resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                    }

                } finally {
                    // Released in an outer finally, so early returns and thrown exceptions never
                    // leave the lock held.
                    containerInstanceLock_1_323?.Release();
                }

                // Drops the lock once the instance exists; this line is reached only after a
                // successful build, never after the early return or an exception.
                this._containerInstanceLock_1_323 = null;
                return this._containerInstanceFieldAutomationClickTrigger_1_322;
            }

            /// <summary>
            /// Returns the single MainWindowFocusedObserver, built around the
            /// MainWindowStateViewModel, using the same double-checked, disposal-aware steps as the
            /// trigger above.
            /// </summary>
            private MainWindowFocusedObserver GetContainerInstanceMainWindowFocusedObserver_295_0() {
                var transientDisposables = new System.Collections.Generic.List<object>();
                var localDisposables = new ConcurrentStack<object>();

                if (this._containerInstanceFieldMainWindowFocusedObserver_1_324 is not null) {
                    return this._containerInstanceFieldMainWindowFocusedObserver_1_324;
                }

                var containerInstanceLock_1_325 = this._containerInstanceLock_1_325;
                containerInstanceLock_1_325?.Wait();
                try {
                    if (this._containerInstanceFieldMainWindowFocusedObserver_1_324 is not null) {
                        return this._containerInstanceFieldMainWindowFocusedObserver_1_324;
                    }

                    if (this.Disposed_1_2) {
                        throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.MainWindowFocusedObserver"" instance anymore.");
                    }
                    try {
                        Interlocked.Increment(ref this.resolutionCounter_1_21);

                        // The state view model is resolved inside the constructor call after the
                        // counter is raised, so a failure while resolving it also reaches the
                        // exception handler below.
                        var containerInstanceFieldMainWindowFocusedObserver_1_324 = new MainWindowFocusedObserver(this.GetContainerInstanceMainWindowStateViewModel_124_0())
;
                        // Only the observer is tracked as owned by this build; the state view
                        // model is not added to this stack.
                        localDisposables.Push(containerInstanceFieldMainWindowFocusedObserver_1_324);
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.MainWindowFocusedObserver"" instance anymore.");
                        }
                        this._disposal_1_5.Push(localDisposables);

                        this.transientScopeDisposalLock_1_24.Wait();
                        try {
                            this.transientScopeDisposal_1_23.AddRange(transientDisposables);
                        } finally {
                            this.transientScopeDisposalLock_1_24.Release();
                        }

                        this._containerInstanceFieldMainWindowFocusedObserver_1_324 = containerInstanceFieldMainWindowFocusedObserver_1_324;
                    } catch(Exception __e) {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, __e, localDisposables, transientDisposables);
                    } finally {
                        Interlocked.Decrement(ref this.resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                    }

                } finally {
                    containerInstanceLock_1_325?.Release();
                }

                // From here on, every caller is served by the lock-free check at the top of the
                // method.
                this._containerInstanceLock_1_325 = null;
                return this._containerInstanceFieldMainWindowFocusedObserver_1_324;
            }

            /// <summary>
            /// Returns the single TrayIconViewModel, wiring five constructor arguments and two
            /// settable properties from container getters.
            /// </summary>
            private TrayIconViewModel GetContainerInstanceTrayIconViewModel_296_0() {
                var transientDisposables = new System.Collections.Generic.List<object>();
                var localDisposables = new ConcurrentStack<object>();

                if (this._containerInstanceFieldTrayIconViewModel_1_326 is not null) {
                    return this._containerInstanceFieldTrayIconViewModel_1_326;
                }

                var containerInstanceLock_1_327 = this._containerInstanceLock_1_327;
                containerInstanceLock_1_327?.Wait();
                try {
                    if (this._containerInstanceFieldTrayIconViewModel_1_326 is not null) {
                        return this._containerInstanceFieldTrayIconViewModel_1_326;
                    }

                    if (this.Disposed_1_2) {
                        throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.TrayIcon.TrayIconViewModel"" instance anymore.");
                    }
                    try {
                        Interlocked.Increment(ref this.resolutionCounter_1_21);

                        // All seven dependencies are resolved in this order before the object is
                        // created; an exception in any of them stops the build before a view model
                        // exists.
                        var currentTextsViewModel_37_54 = this.GetContainerInstanceCurrentTextsViewModel_40_0()
    ;
var CloseApplicationBehaviour_9_76 = this.GetContainerInstanceCloseApplicationBehaviour_402_0()
    ;
var DisplayScreenCaptureView_39_87 = this.GetContainerInstanceDisplayScreenCaptureView_221_0()
    ;
var DisplayPreferencesView_28_95 = this.GetContainerInstanceDisplayPreferencesView_137_0()
    ;
var CurrentUser_29_119 = this.GetContainerInstanceCurrentUser_44_0()
    ;
var manageMainWindow = this.GetContainerInstanceManageMainWindow_51_0()
    ;
var eventAggregator = this.GetContainerInstanceEventAggregator_61_0()
    ;
// DisplayMainWindow and EventPublisher are set in the object initializer, so they are assigned
// before the view model is registered or cached, and no caller receives it without them.
var containerInstanceFieldTrayIconViewModel_1_326 = new TrayIconViewModel(currentTextsViewModel_37_54, CloseApplicationBehaviour_9_76, DisplayScreenCaptureView_39_87, DisplayPreferencesView_28_95, CurrentUser_29_119){
                            DisplayMainWindow = manageMainWindow,
                            EventPublisher = eventAggregator
                        }
;
                        // The view model itself is the only owned disposable of this build; the
                        // dependencies above are not pushed here.
                        localDisposables.Push(containerInstanceFieldTrayIconViewModel_1_326);
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.TrayIcon.TrayIconViewModel"" instance anymore.");
                        }
                        this._disposal_1_5.Push(localDisposables);

                        this.transientScopeDisposalLock_1_24.Wait();
                        try {
                            this.transientScopeDisposal_1_23.AddRange(transientDisposables);
                        } finally {
                            this.transientScopeDisposalLock_1_24.Release();
                        }

                        // Cached only after the initializer properties and the disposal
                        // registration are done.
                        this._containerInstanceFieldTrayIconViewModel_1_326 = containerInstanceFieldTrayIconViewModel_1_326;
                    } catch(Exception __e) {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, __e, localDisposables, transientDisposables);
                    } finally {
                        Interlocked.Decrement(ref this.resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                    }

                } finally {
                    containerInstanceLock_1_327?.Release();
                }

                this._containerInstanceLock_1_327 = null;
                return this._containerInstanceFieldTrayIconViewModel_1_326;
            }

            /// <summary>
            /// Returns the single AbExperimentationRepository, built from app-specific paths, a
            /// stream-provider factory, the JSON persistence serializer and the logger.
            /// </summary>
            private AbExperimentationRepository GetContainerInstanceAbExperimentationRepository_299_0() {
                var transientDisposables = new System.Collections.Generic.List<object>();
                // The repository is never pushed onto this stack, so the stack registered below
                // holds nothing from this build; it is still passed to the failure handler and the
                // disposal stack like in the other getters.
                var localDisposables = new ConcurrentStack<object>();

                if (this._containerInstanceFieldAbExperimentationRepository_1_328 is not null) {
                    return this._containerInstanceFieldAbExperimentationRepository_1_328;
                }

                var containerInstanceLock_1_329 = this._containerInstanceLock_1_329;
                containerInstanceLock_1_329?.Wait();
                try {
                    if (this._containerInstanceFieldAbExperimentationRepository_1_328 is not null) {
                        return this._containerInstanceFieldAbExperimentationRepository_1_328;
                    }

                    if (this.Disposed_1_2) {
                        throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Persistence.ABExperimentation.AbExperimentationRepository"" instance anymore.");
                    }
                    try {
                        Interlocked.Increment(ref this.resolutionCounter_1_21);

                        var AppSpecificPaths_17_109 = this.GetContainerInstanceAppSpecificPaths_87_0()
    ;
// Passes a factory rather than a stream provider: each call creates a fresh IStreamProvider for
// the given string through CreateIStreamProvider_258_3, and nothing is cached between calls.
var StreamProvider_47_69 = new global::System.Func<string, global::DeepL.Persistence.IStreamProvider>(
                            (_) => {
                                // Each call has its own disposable lists, so what one call creates
                                // is registered apart from other calls and from the repository
                                // build.
                                var transientDisposables = new System.Collections.Generic.List<object>();
                                var localDisposables = new ConcurrentStack<object>();
                                // Checked when the factory is invoked, not when the repository is
                                // built, so calling it after the container is disposed throws
                                // ObjectDisposedException.
                                if (this.Disposed_1_2) {
                                    throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Persistence.IStreamProvider"" instance anymore.");
                                }
                                try {
                                    // The factory counts as an active resolution while it runs,
                                    // just like a getter, so the counter also covers work the
                                    // repository starts later.
                                    Interlocked.Increment(ref this.resolutionCounter_1_21);

                                    // The string argument is passed straight through, and
                                    // CreateIStreamProvider_258_3 receives both lists of this
                                    // call.
                                    var _258_60 = this.CreateIStreamProvider_258_3(_, localDisposables, transientDisposables);
                                    if (this.Disposed_1_2) {
                                        throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Persistence.IStreamProvider"" instance anymore.");
                                    }
                                    // Every call pushes a new stack onto the container's disposal
                                    // stack, so that stack grows by one entry per factory call.
                                    this._disposal_1_5.Push(localDisposables);

                                    this.transientScopeDisposalLock_1_24.Wait();
                                    try {
                                        this.transientScopeDisposal_1_23.AddRange(transientDisposables);
                                    } finally {
                                        this.transientScopeDisposalLock_1_24.Release();
                                    }

                                    // The provider is returned only after registration; if
                                    // registration throws, the exception handler runs and no
                                    // provider is returned.
                                    return _258_60;

                                } catch(Exception __e) {
                                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, __e, localDisposables, transientDisposables);
                                } finally {
                                    Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                }
                            }
                        )
;
var JsonPersistenceSerializer_44_76 = this.GetContainerInstanceJsonPersistenceSerializer_196_0()
    ;
var Logger_28_71 = this.GetContainerInstanceLogger_34_0()
    ;
// The factory is handed over uninvoked; no stream provider is created during this build.
var containerInstanceFieldAbExperimentationRepository_1_328 = new AbExperimentationRepository(AppSpecificPaths_17_109, StreamProvider_47_69, JsonPersistenceSerializer_44_76, Logger_28_71)
;
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Persistence.ABExperimentation.AbExperimentationRepository"" instance anymore.");
                        }
                        this._disposal_1_5.Push(localDisposables);

                        this.transientScopeDisposalLock_1_24.Wait();
                        try {
                            this.transientScopeDisposal_1_23.AddRange(transientDisposables);
                        } finally {
                            this.transientScopeDisposalLock_1_24.Release();
                        }

                        // Cached after registration, as in the other getters, so the fast path
                        // never returns a half-registered repository.
                        this._containerInstanceFieldAbExperimentationRepository_1_328 = containerInstanceFieldAbExperimentationRepository_1_328;
                    } catch(Exception __e) {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, __e, localDisposables, transientDisposables);
                    } finally {
                        Interlocked.Decrement(ref this.resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                    }

                } finally {
                    containerInstanceLock_1_329?.Release();
                }

                this._containerInstanceLock_1_329 = null;
                return this._containerInstanceFieldAbExperimentationRepository_1_328;
            }

            /// <summary>
            /// Returns the single RemoteDiscoveryDataProvider, created with its parameterless
            /// constructor and given its logger and OIDC discovery requester through properties.
            /// </summary>
            private RemoteDiscoveryDataProvider GetContainerInstanceRemoteDiscoveryDataProvider_309_0() {
                var transientDisposables = new System.Collections.Generic.List<object>();
                var localDisposables = new ConcurrentStack<object>();

                if (this._containerInstanceFieldRemoteDiscoveryDataProvider_1_330 is not null) {
                    return this._containerInstanceFieldRemoteDiscoveryDataProvider_1_330;
                }

                var containerInstanceLock_1_331 = this._containerInstanceLock_1_331;
                containerInstanceLock_1_331?.Wait();
                try {
                    if (this._containerInstanceFieldRemoteDiscoveryDataProvider_1_330 is not null) {
                        return this._containerInstanceFieldRemoteDiscoveryDataProvider_1_330;
                    }

                    if (this.Disposed_1_2) {
                        throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Oidc.Discovery.RemoteDiscoveryDataProvider"" instance anymore.");
                    }
                    try {
                        Interlocked.Increment(ref this.resolutionCounter_1_21);

                        var logger_52_56 = this.GetContainerInstanceLogger_34_0()
    ;
var OidcRemoteDiscoveryRequester_67_59 = this.GetContainerInstanceOidcRemoteDiscoveryRequester_411_0()
    ;
// Logger and Requester are set in the object initializer, before the disposal re-check and
// caching, so the cached instance has both set.
var containerInstanceFieldRemoteDiscoveryDataProvider_1_330 = new RemoteDiscoveryDataProvider(){
                            Logger = logger_52_56,
                            Requester = OidcRemoteDiscoveryRequester_67_59
                        }
;
                        // The provider is not pushed onto localDisposables, so the stack
                        // registered below carries nothing from this build.
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Oidc.Discovery.RemoteDiscoveryDataProvider"" instance anymore.");
                        }
                        this._disposal_1_5.Push(localDisposables);

                        this.transientScopeDisposalLock_1_24.Wait();
                        try {
                            this.transientScopeDisposal_1_23.AddRange(transientDisposables);
                        } finally {
                            this.transientScopeDisposalLock_1_24.Release();
                        }

                        this._containerInstanceFieldRemoteDiscoveryDataProvider_1_330 = containerInstanceFieldRemoteDiscoveryDataProvider_1_330;
                    } catch(Exception __e) {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, __e, localDisposables, transientDisposables);
                    } finally {
                        Interlocked.Decrement(ref this.resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                    }

                } finally {
                    containerInstanceLock_1_331?.Release();
                }

                this._containerInstanceLock_1_331 = null;
                return this._containerInstanceFieldRemoteDiscoveryDataProvider_1_330;
            }

            /// <summary>
            /// Returns the single NonInteractiveLogin, which takes no dependencies; the method
            /// still locks, checks for disposal twice and registers its disposable lists like the
            /// others.
            /// </summary>
            private NonInteractiveLogin GetContainerInstanceNonInteractiveLogin_310_0() {
                var transientDisposables = new System.Collections.Generic.List<object>();
                var localDisposables = new ConcurrentStack<object>();

                if (this._containerInstanceFieldNonInteractiveLogin_1_332 is not null) {
                    return this._containerInstanceFieldNonInteractiveLogin_1_332;
                }

                var containerInstanceLock_1_333 = this._containerInstanceLock_1_333;
                containerInstanceLock_1_333?.Wait();
                try {
                    if (this._containerInstanceFieldNonInteractiveLogin_1_332 is not null) {
                        return this._containerInstanceFieldNonInteractiveLogin_1_332;
                    }

                    if (this.Disposed_1_2) {
                        throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Oidc.NonInteractive.NonInteractiveLogin"" instance anymore.");
                    }
                    try {
                        Interlocked.Increment(ref this.resolutionCounter_1_21);

                        var containerInstanceFieldNonInteractiveLogin_1_332 = new NonInteractiveLogin()
;
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.Oidc.NonInteractive.NonInteractiveLogin"" instance anymore.");
                        }
                        // Both lists are empty here, so this push and the AddRange below register
                        // nothing new for this instance.
                        this._disposal_1_5.Push(localDisposables);

                        this.transientScopeDisposalLock_1_24.Wait();
                        try {
                            this.transientScopeDisposal_1_23.AddRange(transientDisposables);
                        } finally {
                            this.transientScopeDisposalLock_1_24.Release();
                        }

                        // Once set, later calls return this instance from the lock-free check
                        // without building another.
                        this._containerInstanceFieldNonInteractiveLogin_1_332 = containerInstanceFieldNonInteractiveLogin_1_332;
                    } catch(Exception __e) {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, __e, localDisposables, transientDisposables);
                    } finally {
                        Interlocked.Decrement(ref this.resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                    }

                } finally {
                    containerInstanceLock_1_333?.Release();
                }

                this._containerInstanceLock_1_333 = null;
                return this._containerInstanceFieldNonInteractiveLogin_1_332;
            }

            /// <summary>
            /// Returns the single MetadataProvider, built from app info, a request header provider,
            /// the current user, developer options and server information.
            /// </summary>
            private MetadataProvider GetContainerInstanceMetadataProvider_311_0() {
                var transientDisposables = new System.Collections.Generic.List<object>();
                var localDisposables = new ConcurrentStack<object>();

                if (this._containerInstanceFieldMetadataProvider_1_334 is not null) {
                    return this._containerInstanceFieldMetadataProvider_1_334;
                }

                var containerInstanceLock_1_335 = this._containerInstanceLock_1_335;
                containerInstanceLock_1_335?.Wait();
                try {
                    if (this._containerInstanceFieldMetadataProvider_1_334 is not null) {
                        return this._containerInstanceFieldMetadataProvider_1_334;
                    }

                    if (this.Disposed_1_2) {
                        throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.MetadataProvider"" instance anymore.");
                    }
                    try {
                        Interlocked.Increment(ref this.resolutionCounter_1_21);

                        var AppInfo_66_72 = this.GetContainerInstanceAppInfo_45_0()
    ;
// A new CommonRequestHeaderProvider is made for this build from the same AppInfo that also goes to
// MetadataProvider. It is neither cached nor registered, so the metadata provider holds the only
// reference created here.
var CommonRequestHeaderProvider_60_43 = new CommonRequestHeaderProvider(AppInfo_66_72)
;
// Resolved through the same getter the tray icon view model uses for its CurrentUser argument.
var CurrentUser_63_75 = this.GetContainerInstanceCurrentUser_44_0()
    ;
var DeveloperOptions_88_82 = this.GetContainerInstanceDeveloperOptions_66_0()
    ;
var ServerInformation_34_64 = this.GetContainerInstanceServerInformation_33_0()
    ;
var containerInstanceFieldMetadataProvider_1_334 = new MetadataProvider(AppInfo_66_72, CommonRequestHeaderProvider_60_43, CurrentUser_63_75, DeveloperOptions_88_82, ServerInformation_34_64)
;
                        // Only the metadata provider is tracked as owned here; the header provider
                        // created above is not added to the stack.
                        localDisposables.Push(containerInstanceFieldMetadataProvider_1_334);
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Rpc.MetadataProvider"" instance anymore.");
                        }
                        this._disposal_1_5.Push(localDisposables);

                        this.transientScopeDisposalLock_1_24.Wait();
                        try {
                            this.transientScopeDisposal_1_23.AddRange(transientDisposables);
                        } finally {
                            this.transientScopeDisposalLock_1_24.Release();
                        }

                        this._containerInstanceFieldMetadataProvider_1_334 = containerInstanceFieldMetadataProvider_1_334;
                    } catch(Exception __e) {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, __e, localDisposables, transientDisposables);
                    } finally {
                        Interlocked.Decrement(ref this.resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                    }

                } finally {
                    containerInstanceLock_1_335?.Release();
                }

                // After this, the method returns from the fast path at the top without touching
                // any lock.
                this._containerInstanceLock_1_335 = null;
                return this._containerInstanceFieldMetadataProvider_1_334;
            }
        }
    }
}
