/*
 * Lazily builds six feature-modal page view models and keeps each one as a single instance in a
 * container field, handed out by its own private getter. Every getter checks its field without
 * locking, then waits on a per-instance lock, checks again, refuses to build after disposal, and
 * resolves its dependencies through other container getters before setting them on the new object.
 * While building, it counts itself in resolutionCounter_1_21 and pushes a local disposal stack
 * onto _disposal_1_5 so disposing the container can reach the instance; failures go to
 * DisposeUtility_0_0 and the exception it returns is thrown. Once a build succeeds, the getter
 * sets its lock field to null, so later calls only read the stored field.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Persistence.Option.Entities;
using DeepL.Persistence.Option.Handling;
using DeepL.Rpc.Oidc;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Preferences;
using DeepL.Views.Scheduling;
using MrMeeseeks.DIE;

#pragma warning disable CS0219
#pragma warning disable CS1998
#pragma warning disable CS8981

namespace DeepL.DI;

internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9,
    Container.ITransientScope_1_27
{
    /// <summary>
    /// Returns the one ScreenCapturePageViewModel this container keeps, creating it on the first
    /// call from the event aggregator, user features, display preferences view, texts view model
    /// and options repository returned by the other container getters.
    /// </summary>
    private global::DeepL.ViewModels.FeaturesModal.ScreenCapturePageViewModel GetContainerInstanceScreenCapturePageViewModel_424_0()
    {
        // Collects transient objects for the shared transient-scope disposal list; nothing is
        // added to it in this method, so the later AddRange passes along an empty list.
        global::System.Collections.Generic.List<object> transientDisposable = [];
        // Holds the objects this resolution must dispose; it goes as a whole onto _disposal_1_5 on
        // success or to the exception handler on failure.
        global::System.Collections.Concurrent.ConcurrentStack<object> disposal = [];
        // Fast path without locking: once the field has been set, every later call returns it
        // here.
        if (null != _containerInstanceFieldScreenCapturePageViewModel_1_408)
        {
            return _containerInstanceFieldScreenCapturePageViewModel_1_408;
        }
        // Copies the lock into a local because the field is set to null after the first successful
        // build, and the finally block must release the same object that was waited on.
        var containerInstanceLock_1_409 = _containerInstanceLock_1_409;
        // The null-conditional covers callers that read the lock after it was dropped; they go
        // straight to the recheck, which finds the stored instance.
        containerInstanceLock_1_409?.Wait();
        try
        {
            // Second check under the lock: a caller that waited while another caller finished
            // building returns that instance instead of building a second one.
            if (null != _containerInstanceFieldScreenCapturePageViewModel_1_408)
            {
                return _containerInstanceFieldScreenCapturePageViewModel_1_408;
            }
            // No new instance is built once the container is disposed, since it could no longer be
            // cleaned up with the rest.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.ScreenCapturePageViewModel\" instance anymore.");
            }
            try
            {
                // Counts this resolution as in flight; the matching decrement in the finally block
                // keeps the count balanced even when construction throws.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Events.EventAggregator vEventPublisher_1_96 = GetContainerInstanceEventAggregator_61_0();
                global::DeepL.Models.Oidc.CurrentUserFeatures vCurrentUserFeatures_1_173 = GetContainerInstanceCurrentUserFeatures_64_0();
                global::DeepL.Views.Preferences.DisplayPreferencesView vDisplayPreferencesView_1_343 = GetContainerInstanceDisplayPreferencesView_137_0();
                global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel vCurrentTextsViewModel_1_270 = GetContainerInstanceCurrentTextsViewModel_40_0();
                // A new options handler is created for each page view model, wrapping the
                // repository returned by the options repository getter, instead of being read from
                // a container field.
                global::DeepL.Models.OptionsHandling.IFeaturesModalPageConfigurationHandling vFeaturesModalPageConfigurationConfiguration_1_394 = new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                // All five dependencies are set as properties in the object initializer, so the
                // view model is complete before it is registered for disposal.
                global::DeepL.ViewModels.FeaturesModal.ScreenCapturePageViewModel transientInstance = new global::DeepL.ViewModels.FeaturesModal.ScreenCapturePageViewModel() { CurrentUserFeatures = vCurrentUserFeatures_1_173, DisplayPreferencesView = vDisplayPreferencesView_1_343, EventPublisher = vEventPublisher_1_96, FeaturesModalPageConfigurationConfiguration = vFeaturesModalPageConfigurationConfiguration_1_394, CurrentTextsViewModel = vCurrentTextsViewModel_1_270 };
                // Registers the view model in the local disposal stack first, so the exception
                // handler has it if the disposal recheck or the registration below throws.
                disposal.Push(transientInstance);
                // Checked again because the container may have been disposed while dependencies
                // were being resolved; throwing here sends the new instance to the catch block
                // instead of storing it in the field.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.ScreenCapturePageViewModel\" instance anymore.");
                }
                // Hands the local stack to the container's own disposal stack, so disposing the
                // container later reaches this view model.
                _disposal_1_5.Push(disposal);
                // The transient-scope disposal list is shared by every resolution, so additions
                // happen under transientScopeDisposalLock_1_24, and the release sits in finally so
                // a throwing AddRange cannot leave it held.
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(transientDisposable);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Stored last, after registration succeeded; if any earlier step throws, the field
                // stays null and the next call tries again under the lock.
                _containerInstanceFieldScreenCapturePageViewModel_1_408 = transientInstance;
            }
            catch (global::System.Exception e)
            {
                // DisposeUtility_0_0 receives the container, the exception and both local
                // collections, and the exception it returns is what the caller sees.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, transientDisposable);
            }
            finally
            {
                // Runs on success and failure alike, so resolutionCounter_1_21 is back to its
                // value from before this call.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // Called after the decrement with the disposed flag, the counter and
                // releaseDisposeAsync_1_22, so the helper sees the count without this resolution.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Releases the local copy, which is the lock object that was actually waited on.
            containerInstanceLock_1_409?.Release();
        }
        // Reached only when the try block neither returned early nor threw, so the field is set by
        // now; dropping the lock lets later callers skip waiting, while after a failure the lock
        // stays and retries remain serialized.
        _containerInstanceLock_1_409 = null;
        return _containerInstanceFieldScreenCapturePageViewModel_1_408;
    }

    /// <summary>
    /// Same lazy single-instance pattern for ShortcutPageViewModel, with the same five dependencies
    /// as the screen-capture page but its own field and lock pair.
    /// </summary>
    private global::DeepL.ViewModels.FeaturesModal.ShortcutPageViewModel GetContainerInstanceShortcutPageViewModel_425_0()
    {
        global::System.Collections.Generic.List<object> transientDisposable = [];
        global::System.Collections.Concurrent.ConcurrentStack<object> disposal = [];
        if (null != _containerInstanceFieldShortcutPageViewModel_1_410)
        {
            return _containerInstanceFieldShortcutPageViewModel_1_410;
        }
        // Local copy of this page's lock, released in the finally block even after the field is
        // set to null.
        var containerInstanceLock_1_411 = _containerInstanceLock_1_411;
        containerInstanceLock_1_411?.Wait();
        try
        {
            // Recheck under the lock so two concurrent first calls build only one
            // ShortcutPageViewModel.
            if (null != _containerInstanceFieldShortcutPageViewModel_1_410)
            {
                return _containerInstanceFieldShortcutPageViewModel_1_410;
            }
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.ShortcutPageViewModel\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Events.EventAggregator vEventPublisher_1_97 = GetContainerInstanceEventAggregator_61_0();
                global::DeepL.Models.Oidc.CurrentUserFeatures vCurrentUserFeatures_1_174 = GetContainerInstanceCurrentUserFeatures_64_0();
                global::DeepL.Views.Preferences.DisplayPreferencesView vDisplayPreferencesView_1_344 = GetContainerInstanceDisplayPreferencesView_137_0();
                global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel vCurrentTextsViewModel_1_271 = GetContainerInstanceCurrentTextsViewModel_40_0();
                // Like the other pages, this one gets its own options handler instance over the
                // repository from the options repository getter.
                global::DeepL.Models.OptionsHandling.IFeaturesModalPageConfigurationHandling vFeaturesModalPageConfigurationConfiguration_1_395 = new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                global::DeepL.ViewModels.FeaturesModal.ShortcutPageViewModel transientInstance = new global::DeepL.ViewModels.FeaturesModal.ShortcutPageViewModel() { CurrentUserFeatures = vCurrentUserFeatures_1_174, DisplayPreferencesView = vDisplayPreferencesView_1_344, EventPublisher = vEventPublisher_1_97, FeaturesModalPageConfigurationConfiguration = vFeaturesModalPageConfigurationConfiguration_1_395, CurrentTextsViewModel = vCurrentTextsViewModel_1_271 };
                // Pushed before the disposal recheck so a throw from here on still hands the view
                // model to the exception handler.
                disposal.Push(transientInstance);
                // Guards against disposal that happened while the dependencies above were being
                // resolved.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.ShortcutPageViewModel\" instance anymore.");
                }
                _disposal_1_5.Push(disposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(transientDisposable);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Set only after both disposal registrations, so a failed build leaves the field
                // null for a retry.
                _containerInstanceFieldShortcutPageViewModel_1_410 = transientInstance;
            }
            catch (global::System.Exception e)
            {
                // The helper is handed the local disposal stack that already holds the new view
                // model.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, transientDisposable);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_411?.Release();
        }
        // The lock is dropped only on this success path; an exception skips it and keeps the lock
        // for the next attempt.
        _containerInstanceLock_1_411 = null;
        return _containerInstanceFieldShortcutPageViewModel_1_410;
    }

    /// <summary>
    /// Lazily builds the one DocumentTranslationPageViewModel; five services are passed to its
    /// constructor and three more are set as properties afterwards.
    /// </summary>
    private global::DeepL.ViewModels.FeaturesModal.DocumentTranslationPageViewModel GetContainerInstanceDocumentTranslationPageViewModel_426_0()
    {
        global::System.Collections.Generic.List<object> transientDisposable = [];
        global::System.Collections.Concurrent.ConcurrentStack<object> disposal = [];
        if (null != _containerInstanceFieldDocumentTranslationPageViewModel_1_412)
        {
            return _containerInstanceFieldDocumentTranslationPageViewModel_1_412;
        }
        // Local copy of this page's lock, so the release matches the wait even if the field is
        // cleared.
        var containerInstanceLock_1_413 = _containerInstanceLock_1_413;
        containerInstanceLock_1_413?.Wait();
        try
        {
            if (null != _containerInstanceFieldDocumentTranslationPageViewModel_1_412)
            {
                return _containerInstanceFieldDocumentTranslationPageViewModel_1_412;
            }
            // Refuses to build once the container is disposed; the early-return recheck above
            // still serves an instance built earlier.
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.DocumentTranslationPageViewModel\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Views.Scheduling.DispatcherSchedulerOwner vIHaveMainScheduler_1_111 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                global::DeepL.ViewModels.Dialogs.Display.IDisplayExternalSites vIDisplayExternalSites_1_37 = GetContainerInstanceDisplayExternalSites_134_0();
                // Same user-features getter the other pages use, here held as the
                // ICurrentUserFeatures interface the constructor asks for.
                global::DeepL.Models.Oidc.Api.ICurrentUserFeatures vICurrentUserFeatures_1_67 = GetContainerInstanceCurrentUserFeatures_64_0();
                global::DeepL.Models.Oidc.IAccountRpcService vIAccountRpcService_1_82 = GetContainerInstanceAccountRpcService_110_0();
                global::DeepL.Utilities.Logging.ILogger vILogger_1_108 = GetContainerInstanceLogger_34_0();
                global::DeepL.Utilities.Events.EventAggregator vEventPublisher_1_98 = GetContainerInstanceEventAggregator_61_0();
                global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel vCurrentTextsViewModel_1_272 = GetContainerInstanceCurrentTextsViewModel_40_0();
                global::DeepL.Models.OptionsHandling.IFeaturesModalPageConfigurationHandling vFeaturesModalPageConfigurationConfiguration_1_396 = new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                // Constructor arguments are positional, so their order here must match the
                // constructor's parameter list: scheduler owner, external-site display, user
                // features, account service, logger.
                global::DeepL.ViewModels.FeaturesModal.DocumentTranslationPageViewModel transientInstance = new global::DeepL.ViewModels.FeaturesModal.DocumentTranslationPageViewModel(vIHaveMainScheduler_1_111, vIDisplayExternalSites_1_37, vICurrentUserFeatures_1_67, vIAccountRpcService_1_82, vILogger_1_108) { FeaturesModalPageConfigurationConfiguration = vFeaturesModalPageConfigurationConfiguration_1_396, CurrentTextsViewModel = vCurrentTextsViewModel_1_272, EventPublisher = vEventPublisher_1_98 };
                // Registered for disposal before the second disposal check, as in the
                // screen-capture getter.
                disposal.Push(transientInstance);
                // Catches disposal that started while the eight dependencies were being resolved.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.DocumentTranslationPageViewModel\" instance anymore.");
                }
                _disposal_1_5.Push(disposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(transientDisposable);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // The field is only written after registration, so readers on the lock-free path
                // never see an unregistered instance.
                _containerInstanceFieldDocumentTranslationPageViewModel_1_412 = transientInstance;
            }
            catch (global::System.Exception e)
            {
                // Any failure, including the disposal checks, ends here with the local stack that
                // holds the new view model.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, transientDisposable);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_413?.Release();
        }
        // Clears the lock after success so the fast path above handles every later call.
        _containerInstanceLock_1_413 = null;
        return _containerInstanceFieldDocumentTranslationPageViewModel_1_412;
    }

    /// <summary>
    /// Lazily builds the one EmptyPageViewModel, which needs only the texts view model and an
    /// options handler.
    /// </summary>
    private global::DeepL.ViewModels.FeaturesModal.EmptyPageViewModel GetContainerInstanceEmptyPageViewModel_427_0()
    {
        global::System.Collections.Generic.List<object> transientDisposable = [];
        global::System.Collections.Concurrent.ConcurrentStack<object> disposal = [];
        if (null != _containerInstanceFieldEmptyPageViewModel_1_414)
        {
            return _containerInstanceFieldEmptyPageViewModel_1_414;
        }
        var containerInstanceLock_1_415 = _containerInstanceLock_1_415;
        containerInstanceLock_1_415?.Wait();
        try
        {
            if (null != _containerInstanceFieldEmptyPageViewModel_1_414)
            {
                return _containerInstanceFieldEmptyPageViewModel_1_414;
            }
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.EmptyPageViewModel\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel vCurrentTextsViewModel_1_273 = GetContainerInstanceCurrentTextsViewModel_40_0();
                global::DeepL.Models.OptionsHandling.IFeaturesModalPageConfigurationHandling vFeaturesModalPageConfigurationConfiguration_1_397 = new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                // Unlike the screen-capture, shortcut, document and glossary pages, the new
                // instance is not pushed onto the local disposal stack, so the stack pushed onto
                // _disposal_1_5 below holds nothing from this resolution.
                global::DeepL.ViewModels.FeaturesModal.EmptyPageViewModel transientInstance = new global::DeepL.ViewModels.FeaturesModal.EmptyPageViewModel() { FeaturesModalPageConfigurationConfiguration = vFeaturesModalPageConfigurationConfiguration_1_397, CurrentTextsViewModel = vCurrentTextsViewModel_1_273 };
                // Throwing here means the field stays null and a later call builds a fresh
                // instance.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.EmptyPageViewModel\" instance anymore.");
                }
                // Pushes the local stack even though nothing was added to it in this method.
                _disposal_1_5.Push(disposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(transientDisposable);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Assigned only after registration, which keeps the lock-free check at the top of
                // the method safe to rely on.
                _containerInstanceFieldEmptyPageViewModel_1_414 = transientInstance;
            }
            catch (global::System.Exception e)
            {
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, transientDisposable);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_415?.Release();
        }
        // Set to null only after a successful build; early returns and exceptions skip this line.
        _containerInstanceLock_1_415 = null;
        return _containerInstanceFieldEmptyPageViewModel_1_414;
    }

    /// <summary>
    /// Lazily builds the one InsertPageViewModel from the event aggregator, user features, texts
    /// view model and a new options handler.
    /// </summary>
    private global::DeepL.ViewModels.FeaturesModal.InsertPageViewModel GetContainerInstanceInsertPageViewModel_428_0()
    {
        global::System.Collections.Generic.List<object> transientDisposable = [];
        global::System.Collections.Concurrent.ConcurrentStack<object> disposal = [];
        if (null != _containerInstanceFieldInsertPageViewModel_1_416)
        {
            return _containerInstanceFieldInsertPageViewModel_1_416;
        }
        var containerInstanceLock_1_417 = _containerInstanceLock_1_417;
        containerInstanceLock_1_417?.Wait();
        try
        {
            if (null != _containerInstanceFieldInsertPageViewModel_1_416)
            {
                return _containerInstanceFieldInsertPageViewModel_1_416;
            }
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.InsertPageViewModel\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                global::DeepL.Utilities.Events.EventAggregator vEventPublisher_1_99 = GetContainerInstanceEventAggregator_61_0();
                global::DeepL.Models.Oidc.CurrentUserFeatures vCurrentUserFeatures_1_176 = GetContainerInstanceCurrentUserFeatures_64_0();
                global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel vCurrentTextsViewModel_1_274 = GetContainerInstanceCurrentTextsViewModel_40_0();
                global::DeepL.Models.OptionsHandling.IFeaturesModalPageConfigurationHandling vFeaturesModalPageConfigurationConfiguration_1_398 = new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                // As with the empty page, the instance is not pushed onto the local disposal
                // stack, so neither the exception handler nor _disposal_1_5 receives it from this
                // getter.
                global::DeepL.ViewModels.FeaturesModal.InsertPageViewModel transientInstance = new global::DeepL.ViewModels.FeaturesModal.InsertPageViewModel() { CurrentUserFeatures = vCurrentUserFeatures_1_176, EventPublisher = vEventPublisher_1_99, FeaturesModalPageConfigurationConfiguration = vFeaturesModalPageConfigurationConfiguration_1_398, CurrentTextsViewModel = vCurrentTextsViewModel_1_274 };
                // Second disposal check, covering disposal during dependency resolution.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.InsertPageViewModel\" instance anymore.");
                }
                // The pushed stack holds nothing from this resolution, as noted above.
                _disposal_1_5.Push(disposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(transientDisposable);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Stored only after registration; a throw leaves the field null for a retry.
                _containerInstanceFieldInsertPageViewModel_1_416 = transientInstance;
            }
            catch (global::System.Exception e)
            {
                // The local collections passed here hold nothing from this method.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, transientDisposable);
            }
            finally
            {
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            containerInstanceLock_1_417?.Release();
        }
        // Dropping the lock after success leaves only the field check for later callers.
        _containerInstanceLock_1_417 = null;
        return _containerInstanceFieldInsertPageViewModel_1_416;
    }

    /// <summary>
    /// Lazily builds the one GlossaryPageViewModel; user features, external-site display and the
    /// scheduler owner go to its constructor, and the event aggregator, options handler and texts
    /// view model are set as properties.
    /// </summary>
    private global::DeepL.ViewModels.FeaturesModal.GlossaryPageViewModel GetContainerInstanceGlossaryPageViewModel_429_0()
    {
        global::System.Collections.Generic.List<object> transientDisposable = [];
        global::System.Collections.Concurrent.ConcurrentStack<object> disposal = [];
        if (null != _containerInstanceFieldGlossaryPageViewModel_1_418)
        {
            return _containerInstanceFieldGlossaryPageViewModel_1_418;
        }
        var containerInstanceLock_1_419 = _containerInstanceLock_1_419;
        containerInstanceLock_1_419?.Wait();
        try
        {
            if (null != _containerInstanceFieldGlossaryPageViewModel_1_418)
            {
                return _containerInstanceFieldGlossaryPageViewModel_1_418;
            }
            if (Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.GlossaryPageViewModel\" instance anymore.");
            }
            try
            {
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Held as the concrete CurrentUserFeatures type returned by its getter and passed
                // as the first constructor argument.
                global::DeepL.Models.Oidc.CurrentUserFeatures vICurrentUserFeatures_1_68 = GetContainerInstanceCurrentUserFeatures_64_0();
                global::DeepL.ViewModels.Dialogs.Display.IDisplayExternalSites vIDisplayExternalSites_1_38 = GetContainerInstanceDisplayExternalSites_134_0();
                global::DeepL.Views.Scheduling.DispatcherSchedulerOwner vIHaveMainScheduler_1_112 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                global::DeepL.Utilities.Events.EventAggregator vEventPublisher_1_100 = GetContainerInstanceEventAggregator_61_0();
                global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel vCurrentTextsViewModel_1_275 = GetContainerInstanceCurrentTextsViewModel_40_0();
                global::DeepL.Models.OptionsHandling.IFeaturesModalPageConfigurationHandling vFeaturesModalPageConfigurationConfiguration_1_399 = new global::DeepL.Persistence.Option.Handling.DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                // The three constructor arguments are positional, in the order user features,
                // external-site display, scheduler owner.
                global::DeepL.ViewModels.FeaturesModal.GlossaryPageViewModel transientInstance = new global::DeepL.ViewModels.FeaturesModal.GlossaryPageViewModel(vICurrentUserFeatures_1_68, vIDisplayExternalSites_1_38, vIHaveMainScheduler_1_112) { EventPublisher = vEventPublisher_1_100, FeaturesModalPageConfigurationConfiguration = vFeaturesModalPageConfigurationConfiguration_1_399, CurrentTextsViewModel = vCurrentTextsViewModel_1_275 };
                // Registered for disposal before the disposal recheck, so a throw from that check
                // still reaches the exception handler with this instance.
                disposal.Push(transientInstance);
                // Checks disposal once more after the six dependencies were resolved.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeaturesModal.GlossaryPageViewModel\" instance anymore.");
                }
                // Links this resolution's stack to the container so disposal of the container
                // reaches the glossary page.
                _disposal_1_5.Push(disposal);
                transientScopeDisposalLock_1_24.Wait();
                try
                {
                    transientScopeDisposal_1_23.AddRange(transientDisposable);
                }
                finally
                {
                    transientScopeDisposalLock_1_24.Release();
                }
                // Written last, after both disposal registrations, so a failed build leaves the
                // field null for a retry.
                _containerInstanceFieldGlossaryPageViewModel_1_418 = transientInstance;
            }
            catch (global::System.Exception e)
            {
                // Receives the local stack holding the glossary view model, so the helper can
                // dispose it.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposal, transientDisposable);
            }
            finally
            {
                // Keeps resolutionCounter_1_21 balanced whether the build succeeded or threw.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Releases the lock object that was waited on, taken from the local copy.
            containerInstanceLock_1_419?.Release();
        }
        // Only reached after the field was stored, so later calls stop waiting on a lock.
        _containerInstanceLock_1_419 = null;
        // Returns the stored field, which is set by this point whether this call built it or a
        // recheck found it.
        return _containerInstanceFieldGlossaryPageViewModel_1_418;
    }
}
