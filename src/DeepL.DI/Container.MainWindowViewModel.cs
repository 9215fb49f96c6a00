/*
 * Lazily builds and caches five container-wide single instances: the main window view model, the
 * app updater, the automation manager, the foreground-blocked observer and the assistant blacklist
 * handling. Each getter first reads its cache field without a lock, then takes that instance's own
 * lock, reads the field again and checks for disposal before building anything. Construction pulls
 * dependencies from other container getters, counts itself in the shared resolution counter,
 * registers the collected disposables with the container, and only then stores the instance in its
 * cache field. On failure the collected objects and the exception go to
 * DisposeExceptionHandlingSyncOnly_0_19, whose returned exception is thrown. The factory delegates
 * built here repeat the same bookkeeping on every call but cache nothing.
 */
namespace DeepL.DI {
    internal sealed partial class Container : MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, System.IAsyncDisposable, System.IDisposable {
        
        /// <summary>
        /// Returns this container's single MainWindowViewModel. The first successful call builds it
        /// together with its context, file-drop acceptor and two scheme-data factory delegates;
        /// every later call returns the cached field.
        /// </summary>
        private global::DeepL.ViewModels.MainWindow.MainWindowViewModel GetContainerInstanceMainWindowViewModel_288_0(){
            // The list and the stack are allocated before the fast path, so even a call that
            // returns the cached instance creates both.
            System.Collections.Generic.List<object> transientCalls = new System.Collections.Generic.List<object>();
            // Collects objects built during this call that the container must dispose later. After
            // success the whole stack becomes a single entry on _disposal_1_5; after a failure it
            // goes to the exception handler instead.
            System.Collections.Concurrent.ConcurrentStack<object> transientDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Lock-free fast path. The cache field is assigned only as the last step of a
            // successful build, so a non-null value means construction and registration are
            // already complete.
            if ((object)this._containerInstanceFieldMainWindowViewModel_1_312 != null) {
                return this._containerInstanceFieldMainWindowViewModel_1_312;
            }
            // Copying the lock into a local makes the same lock object both waited on and
            // released, even if another thread clears the field in between. The null-conditional
            // calls skip locking once a build has finished and the field is null.
            var containerInstanceLock_1_313 = this._containerInstanceLock_1_313;
            containerInstanceLock_1_313?.Wait();
            try {
                // Second check under the lock. A thread that waited while another thread built the
                // instance returns the stored one instead of building a second; returning here
                // still runs the finally that releases the lock.
                if ((object)this._containerInstanceFieldMainWindowViewModel_1_312 != null) {
                    return this._containerInstanceFieldMainWindowViewModel_1_312;
                }
                // This throw sits before the inner try, so it neither touches the resolution
                // counter nor reaches the exception handler. The outer finally still releases the
                // lock.
                if (this.Disposed_1_2) {
                    throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.MainWindowViewModel"" instance anymore.");
                }
                try {
                    // The increment is the first statement inside the try, so the decrement in the
                    // finally always pairs with it. The counter tracks resolutions in progress and
                    // is handed to ReleaseDisposeAsync_0_21 when each one ends.
                    System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    // Each GetContainerInstance call returns a container-wide instance and may
                    // build it under that instance's own lock. Nested getters therefore run while
                    // this getter's lock is still held.
                    DeepL.Models.Oidc.OidcScheme.OidcSchemeCallDelegation transientResult_28_0 = this.GetContainerInstanceOidcSchemeCallDelegation_452_0();
                    // Nothing is built here. Each later invocation with a string creates a new
                    // OidcSchemeData through CreateOidcSchemeData_547_3, with its own disposal
                    // stack and context list. The lambda captures the container and does its own
                    // disposal checks, because it can run long after this getter has returned.
                    System.Func<string, global::DeepL.Models.Oidc.OidcScheme.OidcSchemeData> transientResult_28_1 = (string string_502_0) =>{
                            System.Collections.Generic.List<object> creationContext_502_1 = new System.Collections.Generic.List<object>();
                            System.Collections.Concurrent.ConcurrentStack<object> objectCreationDisposal_502_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
                            // Stops before any work if the container is already disposed at the
                            // time the delegate is invoked.
                            if (this.Disposed_1_2) {
                                throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.OidcScheme.OidcSchemeData"" instance anymore.");
                            }
                            try {
                                System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                // The per-call collections are passed in so the creation method
                                // can record what it builds for later disposal.
                                global::DeepL.Models.Oidc.OidcScheme.OidcSchemeData returnValue_502_3 = this.CreateOidcSchemeData_547_3(string_502_0, objectCreationDisposal_502_2, creationContext_502_1);
                                // If the container was disposed while the object was being built,
                                // this throw lands in the catch below. The per-call collections
                                // then go to the exception handler instead of being registered
                                // with the container.
                                if (this.Disposed_1_2) {
                                    throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.OidcScheme.OidcSchemeData"" instance anymore.");
                                }
                                // Each invocation adds exactly one entry to _disposal_1_5, whether
                                // or not its stack holds anything. For example, three calls add
                                // three entries.
                                this._disposal_1_5.Push(objectCreationDisposal_502_2);
                                // The shared transientScopeDisposal_1_23 list is only extended
                                // while holding transientScopeDisposalLock_1_24. The release sits
                                // in a finally so that a failing AddRange cannot leave the lock
                                // held.
                                this.transientScopeDisposalLock_1_24.Wait();
                                try {
                                    this.transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)(creationContext_502_1));
                                }
                                finally {
                                    this.transientScopeDisposalLock_1_24.Release();
                                }
                                return returnValue_502_3;
                            }
                            catch (System.Exception transientException_502_4) {
                                // The handler receives the container, the exception and both
                                // per-call collections. What is thrown is the exception object it
                                // returns.
                                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, transientException_502_4, objectCreationDisposal_502_2, creationContext_502_1);
                            }
                            finally {
                                // Runs on success and on failure alike, so every invocation leaves
                                // the resolution counter where it found it before the release
                                // check.
                                System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                            }
                        };
                    // Mirrors the scheme-data delegate step for step. It differs only in the
                    // created type and in calling CreateOidcSchemeErrorData_548_3.
                    System.Func<string, global::DeepL.Models.Oidc.OidcScheme.OidcSchemeErrorData> transientResult_28_2 = (string string_503_0) =>{
                            System.Collections.Generic.List<object> creationContext_503_1 = new System.Collections.Generic.List<object>();
                            System.Collections.Concurrent.ConcurrentStack<object> objectCreationDisposal_503_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
                            if (this.Disposed_1_2) {
                                throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.OidcScheme.OidcSchemeErrorData"" instance anymore.");
                            }
                            try {
                                System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                global::DeepL.Models.Oidc.OidcScheme.OidcSchemeErrorData returnValue_503_3 = this.CreateOidcSchemeErrorData_548_3(string_503_0, objectCreationDisposal_503_2, creationContext_503_1);
                                // Same post-creation disposal check as in the scheme-data
                                // delegate; a throw here sends the per-call collections to the
                                // handler.
                                if (this.Disposed_1_2) {
                                    throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Oidc.OidcScheme.OidcSchemeErrorData"" instance anymore.");
                                }
                                // One _disposal_1_5 entry per invocation, as in the delegate
                                // above.
                                this._disposal_1_5.Push(objectCreationDisposal_503_2);
                                this.transientScopeDisposalLock_1_24.Wait();
                                try {
                                    this.transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)(creationContext_503_1));
                                }
                                finally {
                                    this.transientScopeDisposalLock_1_24.Release();
                                }
                                return returnValue_503_3;
                            }
                            catch (System.Exception transientException_503_4) {
                                // Failure path identical to the scheme-data delegate.
                                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, transientException_503_4, objectCreationDisposal_503_2, creationContext_503_1);
                            }
                            finally {
                                System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                            }
                        };
                    // This one Logger instance is passed to the data factory, the context and the
                    // view model below.
                    DeepL.Utilities.Logging.Logger transientResult_28_3 = this.GetContainerInstanceLogger_34_0();
                    // The factory receives both delegates. Each time it calls one of them, a new
                    // object is built and a new disposal entry is registered with the container.
                    DeepL.Models.Oidc.OidcScheme.IOidcSchemeDataFactory transientResult_28_4 = new DeepL.Models.Oidc.OidcScheme.OidcSchemeDataFactory(transientResult_28_1, transientResult_28_2, (DeepL.Utilities.Logging.ILogger)(transientResult_28_3));
                    // A single event aggregator serves four roles: the context's IEventPublisher
                    // and IEventObserver, the file-drop acceptor's publisher, and the view model's
                    // IEventAggregator.
                    DeepL.Utilities.Events.EventAggregator transientResult_28_5 = this.GetContainerInstanceEventAggregator_61_0();
                    DeepL.ViewModels.Ocr.ScreenCaptureShortcutListener transientResult_28_6 = this.GetContainerInstanceScreenCaptureShortcutListener_453_0();
                    DeepL.ViewModels.Translator.Browser.TextTranslatorViewModel transientResult_28_7 = this.GetContainerInstanceTextTranslatorViewModel_60_0();
                    DeepL.ViewModels.MainWindow.MainWindowTabSwitchObserver transientResult_28_8 = this.GetContainerInstanceMainWindowTabSwitchObserver_454_0();
                    DeepL.ViewModels.MainWindow.MainWindowActivationObserver transientResult_28_9 = this.GetContainerInstanceMainWindowActivationObserver_52_0();
                    DeepL.ViewModels.MainWindow.MainWindowFocusedObserver transientResult_28_10 = this.GetContainerInstanceMainWindowFocusedObserver_295_0();
                    DeepL.ViewModels.MainWindow.MainWindowInactiveSubscriptionCheckTrigger transientResult_28_11 = this.GetContainerInstanceMainWindowInactiveSubscriptionCheckTrigger_455_0();
                    // The native messaging object is read straight from
                    // _initializedNativeMessagingCommunication_1_19 rather than through a getter.
                    // Whatever that field holds at this moment is what the context receives.
                    DeepL.ViewModels.MainWindow.IMainWindowViewModelContext transientResult_28_12 = new DeepL.ViewModels.MainWindow.MainWindowViewModelContext((DeepL.Models.Oidc.OidcScheme.IOidcSchemeCallDelegation)(transientResult_28_0), transientResult_28_4, (DeepL.Utilities.Events.IEventPublisher)(transientResult_28_5), (DeepL.Utilities.Events.IEventObserver)(transientResult_28_5), (DeepL.Utilities.Logging.ILogger)(transientResult_28_3), (DeepL.ViewModels.Ocr.IScreenCaptureShortcutListener)(transientResult_28_6), (DeepL.ViewModels.Translator.Bridge.ITextTranslatorViewModel)(transientResult_28_7), transientResult_28_8, (DeepL.ViewModels.MainWindow.Display.IMainWindowActivationObserver)(transientResult_28_9), (DeepL.ViewModels.MainWindow.Display.IMainWindowFocusedObserver)(transientResult_28_10), (DeepL.Utilities.BrExt.INativeMessagingCommunication)((this._initializedNativeMessagingCommunication_1_19)), transientResult_28_11);
                    // The context is pushed before the view model, so it lies beneath the view
                    // model in this stack.
                    transientDisposal.Push((object)(transientResult_28_12));
                    DeepL.Persistence.Option.Handling.AccountPreferencesHandling transientResult_28_14 = this.GetContainerInstanceAccountPreferencesHandling_233_0();
                    DeepL.Persistence.Option.Handling.VoiceInstallationHandling transientResult_28_15 = this.GetContainerInstanceVoiceInstallationHandling_397_0();
                    MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel transientResult_28_16 = this.GetContainerInstanceCurrentTextsViewModel_40_0();
                    DeepL.Models.Session.SessionManager transientResult_28_17 = this.GetContainerInstanceSessionManager_111_0();
                    DeepL.Models.Oidc.CurrentUserFeatures transientResult_28_18 = this.GetContainerInstanceCurrentUserFeatures_64_0();
                    DeepL.ViewModels.Ocr.SupportedImageFileExtensions transientResult_28_19 = this.GetContainerInstanceSupportedImageFileExtensions_456_0();
                    // The file-drop acceptor is constructed fresh for this view model and is not
                    // pushed onto transientDisposal.
                    DeepL.ViewModels.MainWindow.IFileDropAcceptor transientResult_28_20 = new DeepL.ViewModels.MainWindow.FileDropAcceptor((DeepL.Models.Oidc.Api.ICurrentUserFeatures)(transientResult_28_18), (DeepL.ViewModels.Ocr.ISupportedImageFileExtensions)(transientResult_28_19), (DeepL.Utilities.Events.IEventPublisher)(transientResult_28_5));
                    DeepL.ViewModels.Settings.GetSettings transientResult_28_21 = this.GetContainerInstanceGetSettings_165_0();
                    // Settings are obtained by passing the GetSettings instance to
                    // DIE_Factory_ISettings, not by a constructor call here.
                    DeepL.ViewModels.Settings.ISettings transientResult_28_22 = this.DIE_Factory_ISettings(transientResult_28_21);
                    DeepL.ViewModels.MainWindow.MainWindowStateViewModel transientResult_28_23 = this.GetContainerInstanceMainWindowStateViewModel_124_0();
                    DeepL.ViewModels.MainWindow.ShrinkModeViewModel transientResult_28_24 = this.GetContainerInstanceShrinkModeViewModel_398_0();
                    DeepL.ViewModels.Speech.SpeechPlayer transientResult_28_25 = this.GetContainerInstanceSpeechPlayer_399_0();
                    DeepL.ViewModels.Localization.Cultures transientResult_28_26 = this.GetContainerInstanceCultures_220_0();
                    // One ManageMainWindow instance fills two roles: the context's
                    // DisplayMainWindow and the view model's ISwitchMainWindowPage.
                    DeepL.ViewModels.MainWindow.ManageMainWindow transientResult_28_27 = this.GetContainerInstanceManageMainWindow_51_0();
                    ((DeepL.ViewModels.MainWindow.MainWindowViewModelContext)transientResult_28_12).DisplayMainWindow = transientResult_28_27; // a second start's ShowWindow
                    DeepL.Persistence.Option.Handling.UserConfigurationHandling transientResult_28_28 = this.GetContainerInstanceUserConfigurationHandling_28_0();
                    DeepL.Views.Oidc.DisplayUserMigrationView transientResult_28_29 = this.GetContainerInstanceDisplayUserMigrationView_400_0();
                    DeepL.Models.Oidc.CurrentUser transientResult_28_30 = this.GetContainerInstanceCurrentUser_44_0();
                    // Takes seventeen arguments, beginning with the context and ending with the
                    // current user. The logger and event aggregator are the same objects already
                    // passed to the context.
                    DeepL.ViewModels.MainWindow.MainWindowViewModel transientResult_28_31 = new DeepL.ViewModels.MainWindow.MainWindowViewModel(transientResult_28_12, (DeepL.Models.OptionsHandling.IAccountPreferencesHandling)(transientResult_28_14), (DeepL.Models.OptionsHandling.IVoiceInstallationHandling)(transientResult_28_15), (MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)(transientResult_28_16), (DeepL.Utilities.Events.IEventAggregator)(transientResult_28_5), (DeepL.Models.Session.ISessionManager)(transientResult_28_17), transientResult_28_20, transientResult_28_22, (DeepL.ViewModels.MainWindow.IMainWindowStateViewModel)(transientResult_28_23), (DeepL.ViewModels.MainWindow.IShrinkModeViewModel)(transientResult_28_24), (DeepL.ViewModels.Speech.Display.ISpeechPlayer)(transientResult_28_25), (DeepL.Models.Localization.ICultures)(transientResult_28_26), (DeepL.ViewModels.MainWindow.Display.ISwitchMainWindowPage)(transientResult_28_27), (DeepL.Models.OptionsHandling.IUserConfigurationHandling)(transientResult_28_28), (DeepL.ViewModels.Oidc.Display.IDisplayUserMigrationView)(transientResult_28_29), (DeepL.Utilities.Logging.ILogger)(transientResult_28_3), (DeepL.Models.Oidc.Api.ICurrentUser)(transientResult_28_30));
                    // The view model is pushed last, so it is the top element of
                    // transientDisposal.
                    transientDisposal.Push((object)(transientResult_28_31));
                    // Final disposal check after the whole object graph exists. A throw here
                    // reaches the catch, which hands over the context and view model already in
                    // transientDisposal.
                    if (this.Disposed_1_2) {
                        throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MainWindow.MainWindowViewModel"" instance anymore.");
                    }
                    // The complete stack becomes one entry of the container's disposal stack.
                    this._disposal_1_5.Push(transientDisposal);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try {
                        // Copies this call's transientCalls into the shared list under its lock.
                        this.transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)(transientCalls));
                    }
                    finally {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    // The cache field is published only after registration. Any thread taking the
                    // fast path therefore sees an instance that is already tracked for disposal.
                    this._containerInstanceFieldMainWindowViewModel_1_312 = transientResult_28_31;
                }
                catch (System.Exception transientException_28_32) {
                    // On failure the cache field stays null and the lock field is not cleared, so
                    // the next call takes the lock and tries to build again.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, transientException_28_32, transientDisposal, transientCalls);
                }
                finally {
                    // Balances the increment from the start of the try, then asks
                    // ReleaseDisposeAsync_0_21 to look at the disposed flag and the counter.
                    System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally {
                // Releases the local copy, which is also correct when the field was cleared in the
                // meantime.
                containerInstanceLock_1_313?.Release();
            }
            // Reached only by the call that actually built the instance; the early returns and
            // failures skip it. For example, thread A builds while thread B waits on its copied
            // lock. A releases and clears the field; B then acquires, finds the instance at the
            // second check, returns it and releases its own copy.
            this._containerInstanceLock_1_313 = null;
            // Returns the instance stored at the end of the successful build.
            return this._containerInstanceFieldMainWindowViewModel_1_312;
        }
        
        /// <summary>
        /// Returns this container's single AppUpdater, built from the installer and the dispatcher
        /// scheduler owner. It follows the same cache, lock, disposal-check and registration steps
        /// as the view model getter.
        /// </summary>
        private global::DeepL.Views.Installer.AppUpdater GetContainerInstanceAppUpdater_289_0(){
            System.Collections.Generic.List<object> transientCalls = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> transientDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Lock-free fast path; non-null only after a completed build.
            if ((object)this._containerInstanceFieldAppUpdater_1_314 != null) {
                return this._containerInstanceFieldAppUpdater_1_314;
            }
            var containerInstanceLock_1_315 = this._containerInstanceLock_1_315;
            containerInstanceLock_1_315?.Wait();
            try {
                // Re-check under the lock so that concurrent first callers build only one
                // AppUpdater.
                if ((object)this._containerInstanceFieldAppUpdater_1_314 != null) {
                    return this._containerInstanceFieldAppUpdater_1_314;
                }
                // Sits outside the counted try, so only the lock is released on this throw.
                if (this.Disposed_1_2) {
                    throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Installer.AppUpdater"" instance anymore.");
                }
                try {
                    // Paired with the decrement in the finally below.
                    System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    // The installer becomes IInstaller and the scheduler owner becomes
                    // IHaveMainScheduler in the constructor below.
                    global::DeepL.Views.Installer.Installer transientResult_29_0 = this.GetContainerInstanceInstaller_80_0();
                    DeepL.Views.Scheduling.DispatcherSchedulerOwner transientResult_29_1 = this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    global::DeepL.Views.Installer.AppUpdater transientResult_29_2 = new DeepL.Views.Installer.AppUpdater((DeepL.ViewModels.Installer.IInstaller)(transientResult_29_0), (DeepL.Utilities.Scheduling.IHaveMainScheduler)(transientResult_29_1));
                    // The updater is the only object this method pushes onto transientDisposal.
                    transientDisposal.Push((object)(transientResult_29_2));
                    // If disposal happened during construction, the updater in transientDisposal
                    // goes to the exception handler.
                    if (this.Disposed_1_2) {
                        throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Installer.AppUpdater"" instance anymore.");
                    }
                    // Registers the stack as one disposal entry.
                    this._disposal_1_5.Push(transientDisposal);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try {
                        // Nothing is added to transientCalls in this method before it is copied.
                        this.transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)(transientCalls));
                    }
                    finally {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    // Published only after registration has finished.
                    this._containerInstanceFieldAppUpdater_1_314 = transientResult_29_2;
                }
                catch (System.Exception transientException_29_4) {
                    // Leaves the cache field null, so a later call retries the build.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, transientException_29_4, transientDisposal, transientCalls);
                }
                finally {
                    System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    // Runs whether construction succeeded or threw.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally {
                containerInstanceLock_1_315?.Release();
            }
            // Cleared only by the building call; later callers skip the lock entirely.
            this._containerInstanceLock_1_315 = null;
            return this._containerInstanceFieldAppUpdater_1_314;
        }
        
        /// <summary>
        /// Returns this container's single AutomationManager. The first call builds it with a
        /// delegate that wraps UI automation elements, plus the shared scheduler, active-window
        /// provider, program, logger and process blacklist instances.
        /// </summary>
        private global::DeepL.Utilities.Automation.AutomationManager GetContainerInstanceAutomationManager_290_0(){
            System.Collections.Generic.List<object> transientCalls = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> transientDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Fast path for an already built manager.
            if ((object)this._containerInstanceFieldAutomationManager_1_316 != null) {
                return this._containerInstanceFieldAutomationManager_1_316;
            }
            var containerInstanceLock_1_317 = this._containerInstanceLock_1_317;
            containerInstanceLock_1_317?.Wait();
            try {
                // A second read under the lock keeps the build to a single run.
                if ((object)this._containerInstanceFieldAutomationManager_1_316 != null) {
                    return this._containerInstanceFieldAutomationManager_1_316;
                }
                // Disposal check before any dependency is resolved.
                if (this.Disposed_1_2) {
                    throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Utilities.Automation.AutomationManager"" instance anymore.");
                }
                try {
                    // Paired with the decrement in the outer finally.
                    System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    // Each call to this delegate wraps one AutomationElement in a new
                    // IExternalUiElement through CreateIExternalUiElement_457_3. Nothing is
                    // created while the manager itself is being built.
                    System.Func<FlaUI.Core.AutomationElements.AutomationElement, DeepL.Utilities.Automation.IExternalUiElement> transientResult_30_0 = (FlaUI.Core.AutomationElements.AutomationElement automationElement_401_0) =>{
                            System.Collections.Generic.List<object> creationContext_401_1 = new System.Collections.Generic.List<object>();
                            System.Collections.Concurrent.ConcurrentStack<object> objectCreationDisposal_401_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
                            // The delegate checks disposal on every invocation because it outlives
                            // this getter.
                            if (this.Disposed_1_2) {
                                throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Utilities.Automation.IExternalUiElement"" instance anymore.");
                            }
                            try {
                                System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                // The per-call collections receive whatever the creation method
                                // records for disposal.
                                DeepL.Utilities.Automation.IExternalUiElement returnValue_401_3 = this.CreateIExternalUiElement_457_3(automationElement_401_0, objectCreationDisposal_401_2, creationContext_401_1);
                                // A disposal that happened during creation sends the per-call
                                // collections to the handler instead of registering them.
                                if (this.Disposed_1_2) {
                                    throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Utilities.Automation.IExternalUiElement"" instance anymore.");
                                }
                                // Every wrapped element adds one entry to _disposal_1_5.
                                this._disposal_1_5.Push(objectCreationDisposal_401_2);
                                this.transientScopeDisposalLock_1_24.Wait();
                                try {
                                    // The shared list is extended only while holding its lock.
                                    this.transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)(creationContext_401_1));
                                }
                                finally {
                                    this.transientScopeDisposalLock_1_24.Release();
                                }
                                return returnValue_401_3;
                            }
                            catch (System.Exception transientException_401_4) {
                                // Same failure path as the other factory delegates.
                                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, transientException_401_4, objectCreationDisposal_401_2, creationContext_401_1);
                            }
                            finally {
                                System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                            }
                        };
                    // The scheduler owner is passed as IHaveBackgroundScheduler.
                    DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner transientResult_30_1 = this.GetContainerInstanceAppIndependentSchedulersOwner_46_0();
                    DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider transientResult_30_2 = this.GetContainerInstanceActiveWindowProvider_292_0();
                    // IProgram is read from the DIE_Factory_Program member rather than from a
                    // GetContainerInstance call.
                    DeepL.Utilities.Program.IProgram transientResult_30_3 = this.DIE_Factory_Program;
                    DeepL.Utilities.Logging.Logger transientResult_30_4 = this.GetContainerInstanceLogger_34_0();
                    DeepL.Persistence.Option.Handling.ProcessBlacklistHandling transientResult_30_5 = this.GetContainerInstanceProcessBlacklistHandling_58_0();
                    // The delegate is passed as the first constructor argument, so the manager
                    // decides when elements get wrapped.
                    global::DeepL.Utilities.Automation.AutomationManager transientResult_30_6 = new DeepL.Utilities.Automation.AutomationManager(transientResult_30_0, (DeepL.Utilities.Scheduling.IHaveBackgroundScheduler)(transientResult_30_1), (DeepL.Utilities.Native.ActiveWindow.IActiveWindowProvider)(transientResult_30_2), transientResult_30_3, (DeepL.Utilities.Logging.ILogger)(transientResult_30_4), (DeepL.Utilities.Blacklist.IProcessBlacklistHandling)(transientResult_30_5));
                    // Only the manager is pushed onto transientDisposal; the delegate is not.
                    transientDisposal.Push((object)(transientResult_30_6));
                    if (this.Disposed_1_2) {
                        throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Utilities.Automation.AutomationManager"" instance anymore.");
                    }
                    // One disposal entry for this build.
                    this._disposal_1_5.Push(transientDisposal);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try {
                        this.transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)(transientCalls));
                    }
                    finally {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    // Published after registration, as in the other getters.
                    this._containerInstanceFieldAutomationManager_1_316 = transientResult_30_6;
                }
                catch (System.Exception transientException_30_8) {
                    // The cache field stays null on failure.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, transientException_30_8, transientDisposal, transientCalls);
                }
                finally {
                    System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally {
                containerInstanceLock_1_317?.Release();
            }
            // Lets later callers bypass locking after a successful build.
            this._containerInstanceLock_1_317 = null;
            return this._containerInstanceFieldAutomationManager_1_316;
        }
        
        /// <summary>
        /// Returns this container's single ForegroundBlockedObserver. Its active-window provider,
        /// process blacklist handling, scheduler owner and logger are the same instances the
        /// automation manager receives.
        /// </summary>
        private global::DeepL.Utilities.Automation.ForegroundBlockedObserver GetContainerInstanceForegroundBlockedObserver_291_0(){
            System.Collections.Generic.List<object> transientCalls = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> transientDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Fast path for the cached observer.
            if ((object)this._containerInstanceFieldForegroundBlockedObserver_1_318 != null) {
                return this._containerInstanceFieldForegroundBlockedObserver_1_318;
            }
            var containerInstanceLock_1_319 = this._containerInstanceLock_1_319;
            containerInstanceLock_1_319?.Wait();
            try {
                // Re-check under the lock before building.
                if ((object)this._containerInstanceFieldForegroundBlockedObserver_1_318 != null) {
                    return this._containerInstanceFieldForegroundBlockedObserver_1_318;
                }
                // Throws before counting if the container is already disposed.
                if (this.Disposed_1_2) {
                    throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Utilities.Automation.ForegroundBlockedObserver"" instance anymore.");
                }
                try {
                    // Balanced by the decrement in the finally.
                    System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    DeepL.Utilities.Native.ActiveWindow.ActiveWindowProvider transientResult_31_0 = this.GetContainerInstanceActiveWindowProvider_292_0();
                    DeepL.Persistence.Option.Handling.ProcessBlacklistHandling transientResult_31_1 = this.GetContainerInstanceProcessBlacklistHandling_58_0();
                    DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner transientResult_31_2 = this.GetContainerInstanceAppIndependentSchedulersOwner_46_0();
                    DeepL.Utilities.Logging.Logger transientResult_31_3 = this.GetContainerInstanceLogger_34_0();
                    // The observer is not pushed onto transientDisposal, so the stack registered
                    // below holds nothing created by this method.
                    DeepL.Utilities.Automation.ForegroundBlockedObserver transientResult_31_4 = new DeepL.Utilities.Automation.ForegroundBlockedObserver((DeepL.Utilities.Native.ActiveWindow.IActiveWindowProvider)(transientResult_31_0), (DeepL.Utilities.Blacklist.IProcessBlacklistHandling)(transientResult_31_1), (DeepL.Utilities.Scheduling.IHaveBackgroundScheduler)(transientResult_31_2), (DeepL.Utilities.Logging.ILogger)(transientResult_31_3));
                    // Disposal check after construction; a throw here reaches the exception
                    // handler.
                    if (this.Disposed_1_2) {
                        throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Utilities.Automation.ForegroundBlockedObserver"" instance anymore.");
                    }
                    // Still adds one entry to _disposal_1_5, even though the stack holds nothing
                    // from this method.
                    this._disposal_1_5.Push(transientDisposal);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try {
                        this.transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)(transientCalls));
                    }
                    finally {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    // Cached only after the registration steps succeed.
                    this._containerInstanceFieldForegroundBlockedObserver_1_318 = transientResult_31_4;
                }
                catch (System.Exception transientException_31_5) {
                    // On failure the field stays null for a retry.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, transientException_31_5, transientDisposal, transientCalls);
                }
                finally {
                    System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally {
                containerInstanceLock_1_319?.Release();
            }
            // Cleared after a successful build only.
            this._containerInstanceLock_1_319 = null;
            return this._containerInstanceFieldForegroundBlockedObserver_1_318;
        }
        
        /// <summary>
        /// Returns this container's single AssistantBlacklistHandling. It combines every
        /// IAssistantBlacklist produced by CreateMultiIEnumerable_458_2 with the shared process
        /// blacklist handling.
        /// </summary>
        private global::DeepL.Models.Blacklist.AssistantBlacklistHandling GetContainerInstanceAssistantBlacklistHandling_293_0(){
            System.Collections.Generic.List<object> transientCalls = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> transientDisposal = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Fast path for the cached handling.
            if ((object)this._containerInstanceFieldAssistantBlacklistHandling_1_320 != null) {
                return this._containerInstanceFieldAssistantBlacklistHandling_1_320;
            }
            var containerInstanceLock_1_321 = this._containerInstanceLock_1_321;
            containerInstanceLock_1_321?.Wait();
            try {
                // Re-check under the lock before building.
                if ((object)this._containerInstanceFieldAssistantBlacklistHandling_1_320 != null) {
                    return this._containerInstanceFieldAssistantBlacklistHandling_1_320;
                }
                // Throws before counting if the container is already disposed.
                if (this.Disposed_1_2) {
                    throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Blacklist.AssistantBlacklistHandling"" instance anymore.");
                }
                try {
                    // Balanced by the decrement in the finally.
                    System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                    // This getter's own transientDisposal and transientCalls are passed in.
                    // Anything the enumerable's creation records there reaches _disposal_1_5 and
                    // transientScopeDisposal_1_23 through the steps below.
                    System.Collections.Generic.IEnumerable<DeepL.Models.Blacklist.IAssistantBlacklist> transientResult_32_0 = this.CreateMultiIEnumerable_458_2(transientDisposal, transientCalls);
                    DeepL.Persistence.Option.Handling.ProcessBlacklistHandling transientResult_32_1 = this.GetContainerInstanceProcessBlacklistHandling_58_0();
                    // The handling object itself is not pushed onto transientDisposal.
                    global::DeepL.Models.Blacklist.AssistantBlacklistHandling transientResult_32_2 = new DeepL.Models.Blacklist.AssistantBlacklistHandling(transientResult_32_0, (DeepL.Utilities.Blacklist.IProcessBlacklistHandling)(transientResult_32_1));
                    // A disposal during construction sends everything CreateMultiIEnumerable_458_2
                    // recorded to the exception handler.
                    if (this.Disposed_1_2) {
                        throw new System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.Blacklist.AssistantBlacklistHandling"" instance anymore.");
                    }
                    // Registers the stack, including entries added by the enumerable's creation,
                    // as one disposal entry.
                    this._disposal_1_5.Push(transientDisposal);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try {
                        // Unlike the other getters, transientCalls here may hold items added by
                        // CreateMultiIEnumerable_458_2.
                        this.transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)(transientCalls));
                    }
                    finally {
                        this.transientScopeDisposalLock_1_24.Release();
                    }
                    // Published after both registrations have finished.
                    this._containerInstanceFieldAssistantBlacklistHandling_1_320 = transientResult_32_2;
                }
                catch (System.Exception transientException_32_3) {
                    // The handler receives both collections, including whatever the enumerable's
                    // creation added to them.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, transientException_32_3, transientDisposal, transientCalls);
                }
                finally {
                    System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                }
            }
            finally {
                containerInstanceLock_1_321?.Release();
            }
            // Only the building call clears the lock field; later calls return through the fast
            // path.
            this._containerInstanceLock_1_321 = null;
            return this._containerInstanceFieldAssistantBlacklistHandling_1_320;
        }
    }
}
