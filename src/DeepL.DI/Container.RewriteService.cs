/*
 * Resolves four quick-write objects inside the default transient scope, each built on its first
 * request and then returned from a cached field. Every resolver follows the same sequence: an
 * unlocked fast path, a per-instance lock, a recheck, a disposed check, construction from
 * container-wide and scope-wide dependencies, a second disposed check, registration for disposal,
 * and publication in the field. The error and copy view models both get the rewrite service
 * through its scope resolver, so within one scope they share a single instance. A shared
 * resolution counter is raised for each construction and lowered in a finally block, followed by a
 * call to a disposal helper that receives the disposed flag and that counter.
 */
using System;
using System.Collections.Generic;
using DeepL.ViewModels.Oidc;
using DeepL.Views.Browser.Initialization;
using DeepL.Utilities.Performance;
using DeepL.ViewModels.Localization;
using DeepL.Models.FeatureGates;
using DeepL.Views.SleepMode;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.Utilities.BrExt;
using DeepL.Models.NativeMessaging;
using DeepL.Views;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Utilities;
using DeepL.Utilities.Logging;
using DeepL.Models.Cryptography;
using System.Threading;
using DeepL.ViewModels.ContextualPopup;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.B2B;
using DeepL.Models.Oidc;
using DeepL.ViewModels.HiddenMenu;
using DeepL.Models;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;
using DeepL.Utilities.Statsig;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Copy;
using DeepL.Models.Browser;
using DeepL.ViewModels.Clipboard;
using DeepL.Views.Browser;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Translator;
using DeepL.Models.ContextualPopup;
using DeepL.Views.Assistant;
using DeepL.Views.ContextualPopup;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;
using DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Settings;
using DeepL.Utilities.WindowsToast;
using DeepL.Utilities.Security;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Tooling;
using DeepL.Models.Tooling.Features;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Handling;
using DeepL.Persistence.TranslationHistory;
using DeepL.Rpc.Ita.OneShot;
using DeepL.Rpc.Oidc;
using DeepL.Rpc.Statistics;
using DeepL.Views.Dialogs;
using DeepL.Views.Helper;
using DeepL.Views.Oidc;
using DeepL.Views.OnboardingWizard;
using DeepL.Views.Preferences;

namespace DeepL.DI
{
    sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, global::DeepL.DI.Container.ITransientScope_1_27
    {
        sealed partial class DIE_DefaultTransientScope : 
            global::MrMeeseeks.DIE.IDisposableRange_0_9, 
            global::DeepL.DI.Container.ITransientScope_1_27
        {
            #region Resolve Methods
            /// <summary>
            /// Returns the scope's single rewrite service, building it on the first call. The view
            /// model argument is used only on that first call, to resolve the logger, text client,
            /// cache and statistic sender. Once the field is set, any later argument is ignored and
            /// the cached instance is returned. Both the error view model and the copy view model
            /// resolvers call this method.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService GetScopeInstanceRewriteService_842_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_842_0)
            {
                // Collects objects meant for the container-wide disposal list. It is merged into
                // that list under the container lock when construction succeeds, and handed to the
                // error helper when it fails.
                var temporaryDisposalStack = new global::System.Collections.Generic.List<object>();
                // Holds what this call creates and must be disposed with the scope. It is a
                // concurrent stack so it can be pushed as one unit onto the scope's disposal
                // collection.
                var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Fast path without locking. The field is written only after the instance is fully
                // built and registered, so a non-null value here is complete and can be returned
                // directly.
                if(_scopeInstanceFieldRewriteService_214_75 is not null) return _scopeInstanceFieldRewriteService_214_75;
                // Copies the lock into a local so that the semaphore taken here is the one
                // released in the finally block, even if another thread sets the field to null
                // meanwhile. A null lock means an earlier call has already finished creation, so
                // there is nothing to wait on.
                var scopeInstanceLock_214_76 = _scopeInstanceLock_214_76;
                scopeInstanceLock_214_76?.Wait();
                try
                { 
                    // Rechecks after acquiring the lock. A thread that waited while another built
                    // the instance returns that instance here instead of building a second one.
                    // This early return skips the line that clears the lock, which the building
                    // thread has already run.
                    if(_scopeInstanceFieldRewriteService_214_75 is not null) return _scopeInstanceFieldRewriteService_214_75;
                    // Refuses creation once the scope is disposed, before any dependency is
                    // resolved.
                    if(Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService\" instance anymore.");
                    try
                    {
                        // Counts this resolution as in flight for the whole construction. The
                        // finally block below lowers the count again on every path, including
                        // exceptions.
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // The logger and the cache come from this scope's own resolvers and are
                        // shared with other consumers in the scope. The text client, statistic
                        // sender and identity come from the container.
                        global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger logger = GetScopeInstanceMiniDeepLLogger_861_1(iMiniDeepLViewModel_842_0);
                        global::DeepL.Rpc.Ita.OneShot.InteractiveTextClient interactiveTextClient = Container_214_8.GetContainerInstanceInteractiveTextClient_863_1(iMiniDeepLViewModel_842_0);
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteCache rewriteCache = GetScopeInstanceRewriteCache_876_1(iMiniDeepLViewModel_842_0);
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender statisticSender = Container_214_8.GetContainerInstanceQuickWriteStatisticSender_849_1(iMiniDeepLViewModel_842_0);
                        global::DeepL.Models.Oidc.CurrentIdentity currentIdentity = Container_214_8.GetContainerInstanceCurrentIdentity_76_0();
                        // The same text client instance is passed for two constructor parameters,
                        // so both roles the service takes are backed by one object.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService rewriteService = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService(logger, interactiveTextClient, interactiveTextClient, rewriteCache, statisticSender, currentIdentity);
                        // The service is registered before the second disposed check, so if that
                        // check throws, the catch block already finds the new service in
                        // disposalStack.
                        disposalStack.Push(rewriteService);
                        // Catches a dispose that happened while the dependencies and the service
                        // were being built. Throwing here sends the fresh instance through the
                        // catch block instead of publishing it.
                        if(Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService\" instance anymore.");
                        // Attaches this call's disposal stack to the scope's collection, tying the
                        // service's disposal to the scope's.
                        _disposal_214_5.Push(disposalStack);
                        // The container-wide list is shared across transient scopes, so additions
                        // go through its semaphore. The release sits in a finally block so that a
                        // failing AddRange cannot leave the semaphore held.
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(temporaryDisposalStack);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // Publishing last keeps the fast-path rule: readers outside the lock only
                        // ever see a service that is already registered for disposal.
                        _scopeInstanceFieldRewriteService_214_75 = rewriteService;
                    }
                    catch (global::System.Exception e_214_3)
                    {
                        // On any failure, the exception and both stacks go to the disposal helper,
                        // and whatever exception it returns is thrown. The field stays null, so a
                        // later call can try again.
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_214_3, disposalStack, temporaryDisposalStack);
                    }
                    finally
                    {
                        // Lowers the counter raised at the start of construction, on success and
                        // failure alike.
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        // Hands the disposed flag, the lowered counter and the release handle to
                        // the helper after every resolution, whatever its outcome.
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    // Released through the captured local. When the lock was already null on
                    // entry, nothing was taken and nothing is released.
                    scopeInstanceLock_214_76?.Release();
                }
                // Reached only after a successful build, because an exception leaves before this
                // line. The lock is therefore dropped only once the field is set, and later
                // callers return through the fast path without waiting. After a failure the lock
                // stays in place, so a retry is serialized again.
                _scopeInstanceLock_214_76 = null;
                return _scopeInstanceFieldRewriteService_214_75;
            }
            /// <summary>
            /// Builds the scope's single quick-write error view model on first use. The rewrite
            /// service, the edit command and the blocked-for-legal-reasons view model come from
            /// this scope's resolvers, so they are shared with other consumers in the scope. The
            /// other ten dependencies come from the container.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.QuickWrite.Errors.QuickWriteErrorViewModel GetScopeInstanceQuickWriteErrorViewModel_843_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_843_0)
            {
                var temporaryDisposalStack = new global::System.Collections.Generic.List<object>();
                var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if(_scopeInstanceFieldQuickWriteErrorViewModel_214_77 is not null) return _scopeInstanceFieldQuickWriteErrorViewModel_214_77;
                var scopeInstanceLock_214_78 = _scopeInstanceLock_214_78;
                scopeInstanceLock_214_78?.Wait();
                try
                { 
                    if(_scopeInstanceFieldQuickWriteErrorViewModel_214_77 is not null) return _scopeInstanceFieldQuickWriteErrorViewModel_214_77;
                    if(Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Errors.QuickWriteErrorViewModel\" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTexts = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        global::DeepL.Models.Oidc.CurrentUser currentUser = Container_214_8.GetContainerInstanceCurrentUser_44_0();
                        global::DeepL.Views.Oidc.DisplayOidcLogin displayOidcLogin = Container_214_8.GetContainerInstanceDisplayOidcLogin_77_0();
                        global::DeepL.Models.Oidc.CurrentUserFeatures currentUserFeatures = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                        global::DeepL.ViewModels.Dialogs.DisplayExternalSites displayExternalSites = Container_214_8.GetContainerInstanceDisplayExternalSites_134_0();
                        // Resolving the rewrite service here runs a second locked creation inside
                        // this one. That resolver guards a different lock field, so it never waits
                        // on the lock this method holds.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService rewriteService = GetScopeInstanceRewriteService_842_1(iMiniDeepLViewModel_843_0);
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb.EditInDeepLCommandViewModel editInDeepLCommand = GetScopeInstanceEditInDeepLCommandViewModel_847_1(iMiniDeepLViewModel_843_0);
                        global::DeepL.Views.Scheduling.DispatcherSchedulerOwner schedulerOwner = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender statisticSender = Container_214_8.GetContainerInstanceQuickWriteStatisticSender_849_1(iMiniDeepLViewModel_843_0);
                        global::DeepL.Models.Oidc.CurrentIdentity currentIdentity = Container_214_8.GetContainerInstanceCurrentIdentity_76_0();
                        global::DeepL.ViewModels.MainWindow.ManageMainWindow manageMainWindow = Container_214_8.GetContainerInstanceManageMainWindow_51_0();
                        global::DeepL.Views.Oidc.DisplayOidcSignUp displayOidcSignUp = Container_214_8.GetContainerInstanceDisplayOidcSignUp_231_0();
                        // Resolved before construction but assigned through an object initializer,
                        // so the property is set right after the constructor returns and cannot be
                        // read inside the constructor.
                        global::DeepL.ViewModels.MiniDeepL.MiniDeepLBlockedForLegalReasonsViewModel blockedForLegalReasons = GetScopeInstanceMiniDeepLBlockedForLegalReasonsViewModel_839_1(iMiniDeepLViewModel_843_0);
                        // The view model argument is passed straight into the constructor as its
                        // third parameter, next to the resolved dependencies.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Errors.QuickWriteErrorViewModel errorViewModel = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.Errors.QuickWriteErrorViewModel(currentTexts, currentUser, iMiniDeepLViewModel_843_0, displayOidcLogin, currentUserFeatures, displayExternalSites, rewriteService, editInDeepLCommand, schedulerOwner, statisticSender, currentIdentity, manageMainWindow, displayOidcSignUp){BlockedForLegalReasonsViewModel = blockedForLegalReasons};
                        // Like the rewrite service, the error view model goes on disposalStack. It
                        // is disposed with the scope, and it reaches the error helper if the
                        // following disposed check throws.
                        disposalStack.Push(errorViewModel);
                        if(Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Errors.QuickWriteErrorViewModel\" instance anymore.");
                        _disposal_214_5.Push(disposalStack);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(temporaryDisposalStack);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // Set only after registration, matching the fast-path rule at the top of
                        // this method.
                        _scopeInstanceFieldQuickWriteErrorViewModel_214_77 = errorViewModel;
                    }
                    catch (global::System.Exception e_214_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_214_3, disposalStack, temporaryDisposalStack);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    scopeInstanceLock_214_78?.Release();
                }
                // As in the rewrite resolver, the lock is cleared only on the success path, so a
                // failed build leaves later calls serialized.
                _scopeInstanceLock_214_78 = null;
                return _scopeInstanceFieldQuickWriteErrorViewModel_214_77;
            }
            /// <summary>
            /// Builds the scope's write style selection view model on first use. Only the view
            /// model is cached in the scope. Its items provider is created inside this method
            /// around the style info provider taken from the container.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection.WriteStyleSelectionViewModel GetScopeInstanceWriteStyleSelectionViewModel_844_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_844_0)
            {
                var temporaryDisposalStack = new global::System.Collections.Generic.List<object>();
                var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if(_scopeInstanceFieldWriteStyleSelectionViewModel_214_79 is not null) return _scopeInstanceFieldWriteStyleSelectionViewModel_214_79;
                var scopeInstanceLock_214_80 = _scopeInstanceLock_214_80;
                scopeInstanceLock_214_80?.Wait();
                try
                { 
                    if(_scopeInstanceFieldWriteStyleSelectionViewModel_214_79 is not null) return _scopeInstanceFieldWriteStyleSelectionViewModel_214_79;
                    if(Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection.WriteStyleSelectionViewModel\" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTexts = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        // A new WriteStyleItemsProvider is constructed each time this view model
                        // is built. It wraps the container's style info provider, resolved with
                        // the same view model argument.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection.WriteStyleItemsProvider styleItemsProvider = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection.WriteStyleItemsProvider(Container_214_8.GetContainerInstanceWriteStyleInfoProvider_892_1(iMiniDeepLViewModel_844_0));
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender statisticSender = Container_214_8.GetContainerInstanceQuickWriteStatisticSender_849_1(iMiniDeepLViewModel_844_0);
                        global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger logger = GetScopeInstanceMiniDeepLLogger_861_1(iMiniDeepLViewModel_844_0);
                        global::DeepL.Persistence.Option.Handling.ContextualPopupPreferencesHandling preferencesHandling = Container_214_8.GetContainerInstanceContextualPopupPreferencesHandling_877_1(iMiniDeepLViewModel_844_0);
                        // Unlike the two resolvers above, this one pushes nothing onto
                        // disposalStack, so the stack attached to the scope's disposal collection
                        // below holds no objects from this call.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection.WriteStyleSelectionViewModel styleSelectionViewModel = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection.WriteStyleSelectionViewModel(iMiniDeepLViewModel_844_0, currentTexts, styleItemsProvider, statisticSender, logger, preferencesHandling);
                        // If the scope was disposed during construction, this throws and the catch
                        // block receives stacks that hold nothing from this call. The constructed
                        // view model is then never published to the field.
                        if(Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection.WriteStyleSelectionViewModel\" instance anymore.");
                        _disposal_214_5.Push(disposalStack);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(temporaryDisposalStack);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // Written only after the disposal bookkeeping is done, so the unlocked
                        // check at the top never returns a half-registered result.
                        _scopeInstanceFieldWriteStyleSelectionViewModel_214_79 = styleSelectionViewModel;
                    }
                    catch (global::System.Exception e_214_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_214_3, disposalStack, temporaryDisposalStack);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    scopeInstanceLock_214_80?.Release();
                }
                _scopeInstanceLock_214_80 = null;
                return _scopeInstanceFieldWriteStyleSelectionViewModel_214_79;
            }
            /// <summary>
            /// Builds the scope's copy view model on first use. It uses the clipboard
            /// reader-writer, the scope's logger, the shared rewrite service and the statistic
            /// sender, and the view model argument is passed in directly.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.QuickWrite.Copy.QuickWriteCopyViewModel GetScopeInstanceQuickWriteCopyViewModel_845_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_845_0)
            {
                var temporaryDisposalStack = new global::System.Collections.Generic.List<object>();
                var disposalStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if(_scopeInstanceFieldQuickWriteCopyViewModel_214_81 is not null) return _scopeInstanceFieldQuickWriteCopyViewModel_214_81;
                var scopeInstanceLock_214_82 = _scopeInstanceLock_214_82;
                scopeInstanceLock_214_82?.Wait();
                try
                { 
                    if(_scopeInstanceFieldQuickWriteCopyViewModel_214_81 is not null) return _scopeInstanceFieldQuickWriteCopyViewModel_214_81;
                    if(Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Copy.QuickWriteCopyViewModel\" instance anymore.");
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter clipboard = Container_214_8.GetContainerInstanceClipboardReaderWriter_239_0();
                        global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger logger = GetScopeInstanceMiniDeepLLogger_861_1(iMiniDeepLViewModel_845_0);
                        // When both are resolved in one scope, this returns the same rewrite
                        // service the error view model received, because the rewrite resolver
                        // caches its result per scope.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService rewriteService = GetScopeInstanceRewriteService_842_1(iMiniDeepLViewModel_845_0);
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender statisticSender = Container_214_8.GetContainerInstanceQuickWriteStatisticSender_849_1(iMiniDeepLViewModel_845_0);
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Copy.QuickWriteCopyViewModel copyViewModel = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.Copy.QuickWriteCopyViewModel(clipboard, logger, iMiniDeepLViewModel_845_0, rewriteService, statisticSender);
                        // As with the style selection view model, the new copy view model is not
                        // on disposalStack, so only a stack with nothing from this call is
                        // recorded for it.
                        if(Disposed_214_2) throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickWrite.Copy.QuickWriteCopyViewModel\" instance anymore.");
                        _disposal_214_5.Push(disposalStack);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(temporaryDisposalStack);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        _scopeInstanceFieldQuickWriteCopyViewModel_214_81 = copyViewModel;
                    }
                    catch (global::System.Exception e_214_3)
                    {
                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e_214_3, disposalStack, temporaryDisposalStack);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    scopeInstanceLock_214_82?.Release();
                }
                // The lock is cleared only when a successful build reaches this point. Returning
                // the field yields the instance that was published under the lock.
                _scopeInstanceLock_214_82 = null;
                return _scopeInstanceFieldQuickWriteCopyViewModel_214_81;
            }
            #endregion
        }
    }
}
