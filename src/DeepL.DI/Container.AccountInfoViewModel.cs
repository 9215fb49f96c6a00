/*
 * Lazily builds four objects that the Container holds once each: the account-info view model, the
 * automation-ID tooltip checker, the speech manager and the speech-not-available display. Each
 * getter runs the same sequence. It checks its cache field without locking, waits on its own lock
 * and checks the field again. It checks the disposed flag, resolves constructor arguments through
 * other getters, constructs the object and checks the disposed flag a second time. It then
 * registers the call's disposal stack and async disposables with the container and stores the
 * result. All four share resolutionCounter_1_21, Disposed_1_2, _disposal_1_5 and
 * transientScopeDisposal_1_23 with the rest of the container. The two speech getters also pass
 * factory delegates that build a new product on each call.
 */
using System;
using System.Collections.Concurrent;
using System.Windows;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Oidc;
using DeepL.Models.Session;
using DeepL.Models.Shortcuts;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Security;
using DeepL.Utilities.Shell;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.Text;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.WindowsToast;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Titlebar;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Statistics;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Write;
using DeepL.Views;
using DeepL.Views.B2B;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Dialogs;
using DeepL.Views.Helper;
using DeepL.Views.HiddenMenu.UiTest;
using DeepL.Views.Localization;
using DeepL.Views.MainWindow;
using DeepL.Views.Oidc;
using DeepL.Views.Preferences;
using DeepL.Views.Scheduling;
using DeepL.Views.SleepMode;
using DeepL.Views.Translator;
using DeepL.Views.Write;
using global::DeepL.Persistence.DeveloperOptions;
using global::DeepL.Utilities.Speech;
using global::DeepL.ViewModels;
using global::DeepL.ViewModels.Assistant;
using global::DeepL.ViewModels.FeatureIntroduction.Assistant;
using global::DeepL.ViewModels.HiddenMenu;
using global::DeepL.Views.Assistant;
using global::DeepL.Views.Speech;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.DI;

internal sealed partial class Container
{
    /// <summary>
    /// Create new instance of type <see cref="global::DeepL.ViewModels.MainWindow.Titlebar.AccountInfoViewModel"/>
    /// </summary>
    private global::DeepL.ViewModels.MainWindow.Titlebar.AccountInfoViewModel GetContainerInstanceAccountInfoViewModel()
    {
        #region Local Functions

        #endregion
        #region Locals
        // Per-call list handed to the failure helper on error and, on success, merged into the
        // container-wide transientScopeDisposal_1_23 under its lock.
        global::System.Collections.Generic.List<object> asyncDisposables = new global::System.Collections.Generic.List<object>();
        // Per-call stack of objects built in this resolution. On success the whole stack is pushed
        // onto _disposal_1_5 as one entry, so the container can dispose them as a group. On
        // failure it goes to the dispose helper instead.
        var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        #endregion
        
        // Fast path: once the field is set, callers return the cached instance without touching
        // the lock or the disposed check. So a cached instance is still handed out after the
        // container is disposed.
        if(_containerInstanceFieldAccountInfoViewModel_1_476 is not null) return _containerInstanceFieldAccountInfoViewModel_1_476;
        // The lock field is copied to a local because a successful creator nulls the field
        // afterwards. The Release in the outer finally then always targets the same object this
        // thread waited on.
        var containerInstanceLock_1_477 = _containerInstanceLock_1_477;
        // A null lock means the first creation has finished and the field was published before the
        // lock was cleared, so the re-check below returns it without waiting.
        containerInstanceLock_1_477?.Wait();
        try
        {
            #region Scope Creation
            // Second check under the lock. A thread that waited while another one built the
            // instance returns that instance here, so the constructor runs at most once after a
            // success. This return skips the lock nulling below; the outer finally still releases.
            if(_containerInstanceFieldAccountInfoViewModel_1_476 is not null) return _containerInstanceFieldAccountInfoViewModel_1_476;
            // Refuses to start building once the container is disposed. Nothing has been counted
            // or allocated yet, so no cleanup is needed on this path.
            if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.Titlebar.AccountInfoViewModel\" instance anymore.");
            #endregion
            
            try
            {
                // Counts this resolution as in progress. The increment sits inside the try so the
                // finally always balances it, even when construction throws.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                
                #region ctor params
                // Arguments are resolved in constructor order before the view model exists. Any of
                // these getters may itself lock and build, so the first call here can build a
                // chain of dependencies.
                var local_DeepL_ViewModels_MainWindow_IMainWindowStateViewModel = this.GetContainerInstanceMainWindowStateViewModel_124_0();
                var local_MrMeeseeks_ResXToViewModelGenerator_ICurrentTextsViewModel = this.GetContainerInstanceCurrentTextsViewModel_40_0();
                var local_DeepL_ViewModels_Dialogs_Display_IDisplayExternalSites = this.GetContainerInstanceDisplayExternalSites_134_0();
                var local_DeepL_ViewModels_Oidc_Display_IDisplayOidcLogin = this.GetContainerInstanceDisplayOidcLogin_77_0();
                var local_DeepL_Utilities_Scheduling_IHaveMainScheduler = this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                // Unlike its neighbours, this argument is built directly with new rather than
                // through a caching getter. It is passed the app-specific paths object and is not
                // pushed onto disposalStack.
                var local_DeepL_ViewModels_HiddenMenu_Display_IHiddenMenuAvailable = new DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(this.GetContainerInstanceAppSpecificPaths_87_0());
                var local_DeepL_Models_Oidc_Api_ICurrentUser = this.GetContainerInstanceCurrentUser_44_0();
                var local_DeepL_Models_Oidc_Api_ICurrentUserFeatures = this.GetContainerInstanceCurrentUserFeatures_64_0();
                var local_DeepL_ViewModels_Oidc_Display_IDisplayOidcSignUp = this.GetContainerInstanceDisplayOidcSignUp_231_0();
                #endregion

                // Arguments are passed positionally, so their order must match the constructor's
                // parameter list exactly.
                var instance = new global::DeepL.ViewModels.MainWindow.Titlebar.AccountInfoViewModel(local_DeepL_ViewModels_MainWindow_IMainWindowStateViewModel, local_MrMeeseeks_ResXToViewModelGenerator_ICurrentTextsViewModel, local_DeepL_ViewModels_Dialogs_Display_IDisplayExternalSites, local_DeepL_ViewModels_Oidc_Display_IDisplayOidcLogin, local_DeepL_Utilities_Scheduling_IHaveMainScheduler, local_DeepL_ViewModels_HiddenMenu_Display_IHiddenMenuAvailable, local_DeepL_Models_Oidc_Api_ICurrentUser, local_DeepL_Models_Oidc_Api_ICurrentUserFeatures, local_DeepL_ViewModels_Oidc_Display_IDisplayOidcSignUp);
                // Recorded before the second disposed check, so that if that check throws, the
                // catch hands an instance that already exists to the dispose helper.
                disposalStack.Push(instance);

                #region Scope Validity/Dispose Check
                // Re-checked after construction because disposal may have begun while dependencies
                // were being resolved. Throwing here routes the new instance to the failure helper
                // instead of caching it.
                if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.Titlebar.AccountInfoViewModel\" instance anymore.");
                // Only after both disposed checks pass is this call's stack attached to the
                // container's disposal record.
                _disposal_1_5.Push(disposalStack);
                #endregion
                
                #region Save Instance
                // Adding new disposables in a portion so parallel usage is not splitting items.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    // Merges this call's async disposables as one batch under the lock.
                    transientScopeDisposal_1_23.AddRange(asyncDisposables);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The cache is written last, after all registration succeeded, so a failure
                // anywhere earlier leaves the field null and the next call retries from scratch.
                this._containerInstanceFieldAccountInfoViewModel_1_476 = instance;
                #endregion
            }
            catch(global::System.Exception exception)
            {
                // Passes the exception, this call's disposal stack and async disposables to the
                // MrMeeseeks.DIE helper, and throws whatever exception object it returns. The
                // cache field stays null.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStack, asyncDisposables);
            }
            finally
            {
                // Undone whether creation succeeded, returned early or failed.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // Called right after the decrement, so the helper sees the disposed state and the
                // count with this resolution already removed.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Released in every case, including the early return at the re-check and a thrown
            // exception, so a failed creation cannot leave later callers blocked.
            containerInstanceLock_1_477?.Release();
        }
        // Reached only after a successful build: the early return and a throw both skip it. Later
        // callers then see a null lock and skip waiting; after a failure the lock stays for the
        // retry.
        _containerInstanceLock_1_477 = null;
        // Read from the field rather than a local, since the local instance is out of scope here.
        return _containerInstanceFieldAccountInfoViewModel_1_476;
    }

    /// <summary>
    /// Create new instance of type <see cref="global::DeepL.Views.HiddenMenu.UiTest.AutomationIdToolTipChecker"/>
    /// </summary>
    private global::DeepL.Views.HiddenMenu.UiTest.AutomationIdToolTipChecker GetContainerInstanceAutomationIdToolTipChecker_498_0()
    {
        #region Local Functions

        #endregion
        #region Locals
        // Same per-call bookkeeping as the account-info getter; these lists are discarded once the
        // tooltip checker is cached.
        global::System.Collections.Generic.List<object> asyncDisposables = new global::System.Collections.Generic.List<object>();
        var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        #endregion
        
        // Lock-free fast path for the cached tooltip checker.
        if(_containerInstanceFieldAutomationIdToolTipChecker_1_478 is not null) return _containerInstanceFieldAutomationIdToolTipChecker_1_478;
        var containerInstanceLock_1_479 = _containerInstanceLock_1_479;
        // Waits only while the first creation is still pending; afterwards
        // _containerInstanceLock_1_479 is null and this is skipped.
        containerInstanceLock_1_479?.Wait();
        try
        {
            #region Scope Creation
            if(_containerInstanceFieldAutomationIdToolTipChecker_1_478 is not null) return _containerInstanceFieldAutomationIdToolTipChecker_1_478;
            // Disposed check under the lock, before any dependency is resolved or counted.
            if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.UiTest.AutomationIdToolTipChecker\" instance anymore.");
            #endregion
            
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                
                #region ctor params
                // Four dependencies are resolved here. The scheduler-owner getter is the same one
                // the account-info view model calls.
                var local_DeepL_Utilities_Logging_ILogger = this.GetContainerInstanceLogger_34_0();
                var local_DeepL_Utilities_Scheduling_IHaveMainScheduler_2 = this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                var local_DeepL_ViewModels_Clipboard_IWindowsClipboardWriter = this.GetContainerInstanceWindowsClipboardWrapper_339_0();
                var local_DeepL_ViewModels_MainWindow_Display_IMainWindowActivationObserver = this.GetContainerInstanceMainWindowActivationObserver_52_0();
                #endregion

                // Constructed with logger, scheduler owner, clipboard writer and activation
                // observer, in that positional order.
                var instance = new global::DeepL.Views.HiddenMenu.UiTest.AutomationIdToolTipChecker(local_DeepL_Utilities_Logging_ILogger, local_DeepL_Utilities_Scheduling_IHaveMainScheduler_2, local_DeepL_ViewModels_Clipboard_IWindowsClipboardWriter, local_DeepL_ViewModels_MainWindow_Display_IMainWindowActivationObserver);
                disposalStack.Push(instance);

                #region Scope Validity/Dispose Check
                // If disposal started during dependency resolution, the just-built checker already
                // sits in disposalStack and goes to the failure helper.
                if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.UiTest.AutomationIdToolTipChecker\" instance anymore.");
                _disposal_1_5.Push(disposalStack);
                #endregion
                
                #region Save Instance
                // Adding new disposables in a portion so parallel usage is not splitting items.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(asyncDisposables);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Publishing the field is the step that makes every later call, on any thread,
                // return this same object.
                this._containerInstanceFieldAutomationIdToolTipChecker_1_478 = instance;
                #endregion
            }
            catch(global::System.Exception exception)
            {
                // On failure nothing is cached and the lock is kept, so the next caller attempts
                // construction again.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStack, asyncDisposables);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // Balances the increment made for this resolution before notifying the dispose
                // helper.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_479?.Release();
        }
        // Nulled only on the success path, after the field is set and the lock released.
        _containerInstanceLock_1_479 = null;
        // Returns the field, whether this thread built it or not.
        return _containerInstanceFieldAutomationIdToolTipChecker_1_478;
    }

    /// <summary>
    /// Create new instance of type <see cref="global::DeepL.Utilities.Speech.SpeechManager"/>
    /// </summary>
    private global::DeepL.Utilities.Speech.SpeechManager GetContainerInstanceSpeechManager_504_0()
    {
        #region Local Functions

        #endregion
        #region Locals
        global::System.Collections.Generic.List<object> asyncDisposables = new global::System.Collections.Generic.List<object>();
        var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        #endregion
        
        if(_containerInstanceFieldSpeechManager_1_480 is not null) return _containerInstanceFieldSpeechManager_1_480;
        var containerInstanceLock_1_481 = _containerInstanceLock_1_481;
        containerInstanceLock_1_481?.Wait();
        try
        {
            #region Scope Creation
            if(_containerInstanceFieldSpeechManager_1_480 is not null) return _containerInstanceFieldSpeechManager_1_480;
            if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Speech.SpeechManager\" instance anymore.");
            #endregion
            
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                
                #region ctor params
                // SpeechManager receives a factory rather than a speaker. Each invocation builds a
                // new ISpeaker from the manager and a VoiceInfo, and nothing is cached, so calling
                // it twice with the same voice yields two speakers.
                var local_System_Func_DeepL_Utilities_Speech_SpeechManager__System_Speech_Synthesis_VoiceInfo__DeepL_Utilities_Speech_ISpeaker = new global::System.Func<global::DeepL.Utilities.Speech.SpeechManager, global::System.Speech.Synthesis.VoiceInfo, global::DeepL.Utilities.Speech.ISpeaker>((speechManager_581_0, voiceInfo_581_1) =>
                {
                    #region Scope Creation
                    // The delegate keeps its own lists, separate from the getter's, so each
                    // speaker creation is registered and cleaned up on its own.
                    global::System.Collections.Generic.List<object> asyncDisposables = new global::System.Collections.Generic.List<object>();
                    var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    #endregion
                    // Checked when the delegate is invoked, not when SpeechManager is built. A
                    // call made after the container is disposed throws ObjectDisposedException.
                    if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Speech.ISpeaker\" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // CreateISpeaker takes the voice first and the manager second, the reverse
                        // of the delegate's parameter order. It also receives this call's disposal
                        // stack and async list to register what it builds.
                        var instance = this.CreateISpeaker(voiceInfo_581_1, speechManager_581_0, disposalStack, asyncDisposables);
                        #region Scope Validity/Dispose Check
                        // Second disposed check for the speaker, covering disposal that began
                        // during CreateISpeaker.
                        if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Speech.ISpeaker\" instance anymore.");
                        // The speaker's stack is attached to the container's disposal record on
                        // every successful invocation.
                        _disposal_1_5.Push(disposalStack);
                        #endregion
                        
                        #region Save Instance
                        // Adding new disposables in a portion so parallel usage is not splitting items.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(asyncDisposables);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        #endregion
                        
                        #region Return Instance
                        // Returned to the caller without being stored in any field, unlike the
                        // singletons in this class.
                        return instance;
                        #endregion
                    }
                    catch(global::System.Exception exception)
                    {
                        // A failed speaker creation is cleaned up through the same helper, with
                        // the delegate's own stack and list.
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStack, asyncDisposables);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // Resolved after the delegate is created. The delegate runs nothing now; it only
                // captures the container.
                var local_DeepL_Utilities_Shell_IPowerShellExecutor = this.GetContainerInstancePowerShellExecutor_254_0();
                var local_DeepL_Utilities_Logging_ILogger_2 = this.GetContainerInstanceLogger_34_0();
                #endregion

                // Constructed with the speaker factory, the PowerShell executor and the logger, in
                // that order.
                var instance = new global::DeepL.Utilities.Speech.SpeechManager(local_System_Func_DeepL_Utilities_Speech_SpeechManager__System_Speech_Synthesis_VoiceInfo__DeepL_Utilities_Speech_ISpeaker, local_DeepL_Utilities_Shell_IPowerShellExecutor, local_DeepL_Utilities_Logging_ILogger_2);
                disposalStack.Push(instance);

                #region Scope Validity/Dispose Check
                if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Speech.SpeechManager\" instance anymore.");
                _disposal_1_5.Push(disposalStack);
                #endregion
                
                #region Save Instance
                // Adding new disposables in a portion so parallel usage is not splitting items.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(asyncDisposables);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Cached once; the speaker factory inside it keeps producing new speakers for the
                // container's lifetime.
                this._containerInstanceFieldSpeechManager_1_480 = instance;
                #endregion
            }
            catch(global::System.Exception exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStack, asyncDisposables);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_481?.Release();
        }
        // As in the other getters, cleared only after a successful build.
        _containerInstanceLock_1_481 = null;
        return _containerInstanceFieldSpeechManager_1_480;
    }

    /// <summary>
    /// Create new instance of type <see cref="global::DeepL.Views.Speech.DisplaySpeechNotAvailableView"/>
    /// </summary>
    private global::DeepL.Views.Speech.DisplaySpeechNotAvailableView GetContainerInstanceDisplaySpeechNotAvailableView_505_0()
    {
        #region Local Functions

        #endregion
        #region Locals
        global::System.Collections.Generic.List<object> asyncDisposables = new global::System.Collections.Generic.List<object>();
        var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        #endregion
        
        if(_containerInstanceFieldDisplaySpeechNotAvailableView_1_482 is not null) return _containerInstanceFieldDisplaySpeechNotAvailableView_1_482;
        var containerInstanceLock_1_483 = _containerInstanceLock_1_483;
        containerInstanceLock_1_483?.Wait();
        try
        {
            #region Scope Creation
            if(_containerInstanceFieldDisplaySpeechNotAvailableView_1_482 is not null) return _containerInstanceFieldDisplaySpeechNotAvailableView_1_482;
            if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Speech.DisplaySpeechNotAvailableView\" instance anymore.");
            #endregion
            
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                
                #region ctor params
                // Factory for the speech-not-available view model from a CultureInfo. Each call
                // builds a new view model through CreateISpeechNotAvailableViewModel and checks
                // the disposed flag at call time.
                var local_System_Func_System_Globalization_CultureInfo__DeepL_ViewModels_Speech_ISpeechNotAvailableViewModel = new global::System.Func<global::System.Globalization.CultureInfo, global::DeepL.ViewModels.Speech.ISpeechNotAvailableViewModel>((cultureInfo_582_0) =>
                {
                    #region Scope Creation
                    global::System.Collections.Generic.List<object> asyncDisposables = new global::System.Collections.Generic.List<object>();
                    var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    #endregion
                    if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Speech.ISpeechNotAvailableViewModel\" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // The culture passed by the caller goes straight to the creator, along
                        // with this invocation's own disposal stack and async list.
                        var instance = this.CreateISpeechNotAvailableViewModel(cultureInfo_582_0, disposalStack, asyncDisposables);
                        #region Scope Validity/Dispose Check
                        if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Speech.ISpeechNotAvailableViewModel\" instance anymore.");
                        _disposal_1_5.Push(disposalStack);
                        #endregion
                        
                        #region Save Instance
                        // Adding new disposables in a portion so parallel usage is not splitting items.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(asyncDisposables);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        #endregion
                        
                        #region Return Instance
                        return instance;
                        #endregion
                    }
                    catch(global::System.Exception exception)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStack, asyncDisposables);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // Second factory, turning a view model into a SpeechNotAvailableWindow. The
                // display can chain the two, culture to view model to window, with each step
                // registered separately.
                var local_System_Func_DeepL_ViewModels_Speech_ISpeechNotAvailableViewModel__DeepL_Views_Speech_SpeechNotAvailableWindow = new global::System.Func<global::DeepL.ViewModels.Speech.ISpeechNotAvailableViewModel, global::DeepL.Views.Speech.SpeechNotAvailableWindow>((iSpeechNotAvailableViewModel_583_0) =>
                {
                    #region Scope Creation
                    global::System.Collections.Generic.List<object> asyncDisposables = new global::System.Collections.Generic.List<object>();
                    var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    #endregion
                    if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Speech.SpeechNotAvailableWindow\" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                        // Each invocation creates a new window; it is registered with the
                        // container through this call's disposal stack but never cached.
                        var instance = this.CreateSpeechNotAvailableWindow(iSpeechNotAvailableViewModel_583_0, disposalStack, asyncDisposables);
                        #region Scope Validity/Dispose Check
                        if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Speech.SpeechNotAvailableWindow\" instance anymore.");
                        _disposal_1_5.Push(disposalStack);
                        #endregion
                        
                        #region Save Instance
                        // Adding new disposables in a portion so parallel usage is not splitting items.
                        transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            transientScopeDisposal_1_23.AddRange(asyncDisposables);
                        }
                        finally
                        {
                            transientScopeDisposalLock_1_24.Release();
                        }
                        #endregion
                        
                        #region Return Instance
                        return instance;
                        #endregion
                    }
                    catch(global::System.Exception exception)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStack, asyncDisposables);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                });
                // The current-active-window helper is the only cached dependency this display
                // needs.
                var local_DeepL_Views_Helper_ICurrentActiveWindow = this.GetContainerInstanceCurrentActiveWindow_121_0();
                #endregion

                // Unlike the other three getters, the display is not pushed onto disposalStack, so
                // the stack registered below holds nothing from this call. A failure in the
                // disposed check does not pass the display to the helper.
                var instance = new global::DeepL.Views.Speech.DisplaySpeechNotAvailableView(local_System_Func_System_Globalization_CultureInfo__DeepL_ViewModels_Speech_ISpeechNotAvailableViewModel, local_System_Func_DeepL_ViewModels_Speech_ISpeechNotAvailableViewModel__DeepL_Views_Speech_SpeechNotAvailableWindow, local_DeepL_Views_Helper_ICurrentActiveWindow);

                #region Scope Validity/Dispose Check
                if(Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Speech.DisplaySpeechNotAvailableView\" instance anymore.");
                // Registered even though no object from this call was pushed onto it.
                _disposal_1_5.Push(disposalStack);
                #endregion
                
                #region Save Instance
                // Adding new disposables in a portion so parallel usage is not splitting items.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(asyncDisposables);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Cached once; the two factories it holds keep producing new view models and
                // windows on every use.
                this._containerInstanceFieldDisplaySpeechNotAvailableView_1_482 = instance;
                #endregion
            }
            catch(global::System.Exception exception)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStack, asyncDisposables);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_483?.Release();
        }
        _containerInstanceLock_1_483 = null;
        // Returns the cached display, built by this call or an earlier one.
        return _containerInstanceFieldDisplaySpeechNotAvailableView_1_482;
    }
}
