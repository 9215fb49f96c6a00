/*
 * Builds and caches one container-wide instance each of a folder dialog, a save-file dialog, a
 * cultures view model, an image text extractor, an A/B experimentation overrides repository and a
 * mouse helper, all through the same lazily locked getter shape. Each getter returns its cached
 * field if it is already set. Otherwise it waits on a per-instance lock, checks the field again,
 * refuses to work once Disposed_1_2 is true, builds the object from other container getters, and
 * only then publishes it to the field. All getters share resolutionCounter_1_21, the _disposal_1_5
 * collection and transientScopeDisposal_1_23, which is guarded by transientScopeDisposalLock_1_24.
 * Some dependencies are handed over as factory delegates that build a new object on every call
 * instead of caching it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

// ReSharper disable CheckNamespace

namespace DeepL.DI
{
    internal sealed partial class Container: MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27
    {
        /// <summary>
        /// Returns the single DisplayFolderDialog for this container, creating it on first use. Any
        /// later call, from any thread, gets the same object back from
        /// _containerInstanceFieldDisplayFolderDialog_1_554. Throws ObjectDisposedException if the
        /// container is disposed before or during creation.
        /// </summary>
        private DeepL.Views.Dialogs.DisplayFolderDialog GetContainerInstanceDisplayFolderDialog_624_0()
        {
            // Collects disposables owed to the transient scope for this one resolution. Nothing in
            // this method adds to it, so the AddRange below receives an empty list here.
            System.Collections.Generic.List<object> dependencyDisposals_624_1 = new System.Collections.Generic.List<object>();
            // Holds objects created during this resolution so they can be handed to _disposal_1_5
            // or to the failure handler. For this dialog nothing is pushed, so the stack stays
            // empty.
            System.Collections.Concurrent.ConcurrentStack<object> createdInstanceDisposalStack_624_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Fast path without locking. Once the field is published, every later call returns
            // here and never touches the lock.
            if(!(_containerInstanceFieldDisplayFolderDialog_1_554 is null))
            {
                return _containerInstanceFieldDisplayFolderDialog_1_554;
            }
            // The lock field is copied to a local first, because a successful creation sets the
            // field to null. The same object that was waited on must then be the one released in
            // the finally block.
            var containerInstanceLock_1_555 = _containerInstanceLock_1_555;
            // The ?. skips waiting when the lock field is already null, which happens only after
            // an instance was published. In that case the check just below returns the cached
            // instance.
            containerInstanceLock_1_555?.Wait();
            try
            {
                // Second check under the lock. A thread that waited while another thread created
                // the instance returns the published object instead of building a second one.
                if(!(_containerInstanceFieldDisplayFolderDialog_1_554 is null))
                {
                    return _containerInstanceFieldDisplayFolderDialog_1_554;
                }
                // Refuses to start a resolution on a disposed container. This throw happens
                // outside the inner try, so the counter is not touched and the catch handler does
                // not run, but the outer finally still releases the lock.
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.DisplayFolderDialog\" instance anymore.");
                }
                try
                {
                    // Counts active resolutions while the object is being built. Starting from 0,
                    // the counter reads 1 during construction and returns to 0 in the finally
                    // block, whether construction succeeds or throws.
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    DeepL.Views.Dialogs.DisplayFolderDialog containerInstanceFieldDisplayFolderDialog_1_554 = new DeepL.Views.Dialogs.DisplayFolderDialog();
                    // Checked again after construction because disposal may have started while the
                    // constructor ran. Throwing here goes through the catch below, so the
                    // half-finished resolution's stack and list reach the dispose utility.
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.DisplayFolderDialog\" instance anymore.");
                    }
                    // Hands this resolution's stack to the container-wide disposal collection
                    // before the instance is published. Anything pushed onto the stack is
                    // therefore reachable from _disposal_1_5.
                    _disposal_1_5.Push(createdInstanceDisposalStack_624_2);
                    // transientScopeDisposal_1_23 is shared by every resolution in this container,
                    // so additions to it are serialized through this lock. The finally block
                    // releases the lock even if AddRange throws.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)dependencyDisposals_624_1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is assigned only after every check and registration has succeeded.
                    // A failed attempt therefore leaves it null, and the next caller tries again.
                    _containerInstanceFieldDisplayFolderDialog_1_554 = containerInstanceFieldDisplayFolderDialog_1_554;
                }
                catch(System.Exception decoratedException)
                {
                    // Whatever the utility returns is what gets thrown, so callers may see a
                    // different exception than the one caught. The utility receives both
                    // per-resolution collections and this container.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, decoratedException, createdInstanceDisposalStack_624_2, dependencyDisposals_624_1);
                }
                finally
                {
                    // Decremented in finally so the count stays balanced on both the success path
                    // and the failure path.
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs after the decrement, so the utility sees the counter without this
                    // resolution. It is passed _disposed_1_0 and releaseDisposeAsync_1_22 by
                    // reference and by value, and runs on every exit path.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the local copy taken above. When no lock was waited on, the ?. makes
                // this a no-op.
                containerInstanceLock_1_555?.Release();
            }
            // Reached only when the creating call completes without throwing or returning early,
            // so the lock field is dropped after a real publish. From then on the fast path serves
            // every caller.
            _containerInstanceLock_1_555 = null;
            return _containerInstanceFieldDisplayFolderDialog_1_554;
        }
        
        /// <summary>
        /// Returns the single DisplaySaveFileDialog for this container, built exactly like the
        /// folder dialog. It has its own field and lock pair, so creating one dialog never waits on
        /// the other. Both per-resolution collections stay empty here too.
        /// </summary>
        private DeepL.Views.Dialogs.DisplaySaveFileDialog GetContainerInstanceDisplaySaveFileDialog_625_0()
        {
            System.Collections.Generic.List<object> dependencyDisposals_625_1 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> createdInstanceDisposalStack_625_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
            if(!(_containerInstanceFieldDisplaySaveFileDialog_1_556 is null))
            {
                return _containerInstanceFieldDisplaySaveFileDialog_1_556;
            }
            var containerInstanceLock_1_557 = _containerInstanceLock_1_557;
            containerInstanceLock_1_557?.Wait();
            try
            {
                if(!(_containerInstanceFieldDisplaySaveFileDialog_1_556 is null))
                {
                    return _containerInstanceFieldDisplaySaveFileDialog_1_556;
                }
                // Same pre-work disposal check as in the other getters. It fails before any
                // counter change or construction.
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.DisplaySaveFileDialog\" instance anymore.");
                }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    DeepL.Views.Dialogs.DisplaySaveFileDialog containerInstanceFieldDisplaySaveFileDialog_1_556 = new DeepL.Views.Dialogs.DisplaySaveFileDialog();
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.DisplaySaveFileDialog\" instance anymore.");
                    }
                    // The stack pushed here is empty, because the save-file dialog is never pushed
                    // onto it.
                    _disposal_1_5.Push(createdInstanceDisposalStack_625_2);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)dependencyDisposals_625_1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldDisplaySaveFileDialog_1_556 = containerInstanceFieldDisplaySaveFileDialog_1_556;
                }
                catch(System.Exception decoratedException)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, decoratedException, createdInstanceDisposalStack_625_2, dependencyDisposals_625_1);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_557?.Release();
            }
            // Dropping the lock after the first successful build means later calls take the
            // unlocked fast path shown at the top of this method.
            _containerInstanceLock_1_557 = null;
            return _containerInstanceFieldDisplaySaveFileDialog_1_556;
        }
        
        /// <summary>
        /// Returns the single CulturesViewModel. It resolves four shared dependencies and builds a
        /// CultureViewModel factory while holding this getter's lock. Unlike the dialog getters, it
        /// registers the new view model on its own disposal stack.
        /// </summary>
        private DeepL.ViewModels.Localization.CulturesViewModel GetContainerInstanceCulturesViewModel_630_0()
        {
            System.Collections.Generic.List<object> dependencyDisposals_630_1 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> createdInstanceDisposalStack_630_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
            if(!(_containerInstanceFieldCulturesViewModel_1_558 is null))
            {
                return _containerInstanceFieldCulturesViewModel_1_558;
            }
            var containerInstanceLock_1_559 = _containerInstanceLock_1_559;
            containerInstanceLock_1_559?.Wait();
            try
            {
                if(!(_containerInstanceFieldCulturesViewModel_1_558 is null))
                {
                    return _containerInstanceFieldCulturesViewModel_1_558;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.CulturesViewModel\" instance anymore.");
                }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Each of these four values comes from its own cached getter, so they are
                    // shared instances rather than copies. Any exception they throw is handled by
                    // the catch of this getter, which still releases this lock in finally.
                    DeepL.ViewModels.Localization.Cultures masterCultures_1_547 = GetContainerInstanceCultures_220_0();
                    DeepL.Views.Localization.CurrentCultureInfo currentCultureInfo_1_549 = GetContainerInstanceCurrentCultureInfo_39_0();
                    MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_1_551 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_1_553 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // A factory delegate, not an instance. Every call builds a new
                    // CultureViewModel for the given CultureInfo, uses no container-instance lock
                    // and caches nothing. The delegate captures this container, so its disposal
                    // checks use the container's state at the time of the call.
                    System.Func<System.Globalization.CultureInfo, DeepL.ViewModels.Localization.CultureViewModel> cultureViewModelFunction_1_554 = (System.Globalization.CultureInfo cultureInfo_694_0) =>
                    {
                        // Each factory call gets its own list and stack, which are separate from
                        // those of the enclosing getter. Objects made by one call are registered
                        // independently of the others.
                        System.Collections.Generic.List<object> dependencyDisposals_694_1 = new System.Collections.Generic.List<object>();
                        System.Collections.Concurrent.ConcurrentStack<object> createdInstanceDisposalStack_694_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
                        // Checked at call time, so invoking a factory that was kept past disposal
                        // throws instead of creating an object.
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.CultureViewModel\" instance anymore.");
                        }
                        try
                        {
                            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The creation helper receives this call's stack and list. Whatever it
                            // adds to them is passed on to _disposal_1_5 and
                            // transientScopeDisposal_1_23 below, or to the failure handler if
                            // something throws.
                            DeepL.ViewModels.Localization.CultureViewModel result_694_5 = CreateCultureViewModel_727_3(cultureInfo_694_0, createdInstanceDisposalStack_694_2, dependencyDisposals_694_1);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.CultureViewModel\" instance anymore.");
                            }
                            // Registers this call's stack for disposal before returning the new
                            // view model. The order matches the getters above, where registration
                            // precedes publication.
                            _disposal_1_5.Push(createdInstanceDisposalStack_694_2);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)dependencyDisposals_694_1);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            // The result is returned only after the post-creation disposal check
                            // and both registrations have succeeded.
                            return result_694_5;
                        }
                        catch(System.Exception decoratedException)
                        {
                            // Failures inside a factory call are passed to the same dispose
                            // utility, using this call's own collections. The utility's result is
                            // what the caller sees.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, decoratedException, createdInstanceDisposalStack_694_2, dependencyDisposals_694_1);
                        }
                        finally
                        {
                            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The factory is passed to the constructor unevaluated. No CultureViewModel is
                    // created here; one is created each time the view model invokes the delegate.
                    DeepL.ViewModels.Localization.CulturesViewModel containerInstanceFieldCulturesViewModel_1_558 = new DeepL.ViewModels.Localization.CulturesViewModel(masterCultures_1_547, currentCultureInfo_1_549, currentTextsViewModel_1_551, dispatcherSchedulerOwner_1_553, cultureViewModelFunction_1_554);
                    // Pushing the view model itself means the stack handed to _disposal_1_5 below
                    // is not empty, unlike the dialogs' stacks.
                    createdInstanceDisposalStack_630_2.Push(containerInstanceFieldCulturesViewModel_1_558);
                    // If disposal began during construction, the throw routes into the catch
                    // handler along with the stack that now holds the new view model.
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.CulturesViewModel\" instance anymore.");
                    }
                    _disposal_1_5.Push(createdInstanceDisposalStack_630_2);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)dependencyDisposals_630_1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The view model becomes visible to the fast path only after it has been
                    // registered for disposal.
                    _containerInstanceFieldCulturesViewModel_1_558 = containerInstanceFieldCulturesViewModel_1_558;
                }
                catch(System.Exception decoratedException)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, decoratedException, createdInstanceDisposalStack_630_2, dependencyDisposals_630_1);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_559?.Release();
            }
            // Cleared after a successful publish, exactly as in the other getters.
            _containerInstanceLock_1_559 = null;
            return _containerInstanceFieldCulturesViewModel_1_558;
        }
        
        /// <summary>
        /// Returns the single ImageTextExtractor. It resolves eight shared dependencies through
        /// their own getters, plus a factory that makes a fresh image text detector on each call.
        /// The extractor is not pushed onto its own disposal stack.
        /// </summary>
        private DeepL.ViewModels.ImageTranslation.ImageTextExtractor GetContainerInstanceImageTextExtractor_631_0()
        {
            System.Collections.Generic.List<object> dependencyDisposals_631_1 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> createdInstanceDisposalStack_631_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
            if(!(_containerInstanceFieldImageTextExtractor_1_560 is null))
            {
                return _containerInstanceFieldImageTextExtractor_1_560;
            }
            var containerInstanceLock_1_561 = _containerInstanceLock_1_561;
            containerInstanceLock_1_561?.Wait();
            try
            {
                if(!(_containerInstanceFieldImageTextExtractor_1_560 is null))
                {
                    return _containerInstanceFieldImageTextExtractor_1_560;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.ImageTranslation.ImageTextExtractor\" instance anymore.");
                }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The dependencies are resolved in this order before construction. A failure
                    // in any of them leaves the extractor field null and goes through this
                    // getter's catch handler.
                    DeepL.Views.ImageTranslation.DisplayImageTranslationFailedView iDisplayImageTranslationFailedView_1_357 = GetContainerInstanceDisplayImageTranslationFailedView_695_0();
                    DeepL.ViewModels.Translator.TextTranslatorBridge iTextTranslatorBridge_1_359 = GetContainerInstanceTextTranslatorBridge_132_0();
                    DeepL.Utilities.Events.EventAggregator iEventPublisher_1_361 = GetContainerInstanceEventAggregator_61_0();
                    DeepL.Utilities.FileSystem.FileSystem iFileSystem_1_363 = GetContainerInstanceFileSystem_106_0();
                    DeepL.ViewModels.MainWindow.ManageMainWindow iSwitchMainWindowPage_1_365 = GetContainerInstanceManageMainWindow_51_0();
                    MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel iCurrentTextsViewModel_1_367 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    DeepL.Utilities.Logging.Logger iLogger_1_369 = GetContainerInstanceLogger_34_0();
                    DeepL.Views.Dialogs.DisplayProgressDialog iDisplayProgressDialog_1_371 = GetContainerInstanceDisplayProgressDialog_345_0();
                    // A parameterless factory. Each invocation builds a new IImageTextDetector for
                    // file sources with its own disposal stack and list, and throws
                    // ObjectDisposedException if the container has been disposed by then.
                    System.Func<DeepL.ViewModels.Ocr.Display.IImageTextDetector<DeepL.ViewModels.Ocr.Display.FileImageTextDetectorSource>> iImageTextDetectorFactoryFileImageTextDetectorSource_1_345 = () =>
                    {
                        System.Collections.Generic.List<object> dependencyDisposals_695_1 = new System.Collections.Generic.List<object>();
                        System.Collections.Concurrent.ConcurrentStack<object> createdInstanceDisposalStack_695_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Ocr.Display.IImageTextDetector<global::DeepL.ViewModels.Ocr.Display.FileImageTextDetectorSource>\" instance anymore.");
                        }
                        try
                        {
                            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The detector helper receives this call's collections. Whatever it
                            // registers is forwarded to the container-wide disposal structures
                            // below.
                            DeepL.ViewModels.Ocr.Display.IImageTextDetector<DeepL.ViewModels.Ocr.Display.FileImageTextDetectorSource> result_695_4 = CreateIImageTextDetector_728_2(createdInstanceDisposalStack_695_2, dependencyDisposals_695_1);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Ocr.Display.IImageTextDetector<global::DeepL.ViewModels.Ocr.Display.FileImageTextDetectorSource>\" instance anymore.");
                            }
                            // Registration happens per detector, so every detector created through
                            // the factory is tracked separately.
                            _disposal_1_5.Push(createdInstanceDisposalStack_695_2);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)dependencyDisposals_695_1);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return result_695_4;
                        }
                        catch(System.Exception decoratedException)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, decoratedException, createdInstanceDisposalStack_695_2, dependencyDisposals_695_1);
                        }
                        finally
                        {
                            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The extractor receives the factory itself, so detectors are created later,
                    // each time the extractor calls it, and not during this resolution.
                    DeepL.ViewModels.ImageTranslation.ImageTextExtractor containerInstanceFieldImageTextExtractor_1_560 = new DeepL.ViewModels.ImageTranslation.ImageTextExtractor(iDisplayImageTranslationFailedView_1_357, iTextTranslatorBridge_1_359, iEventPublisher_1_361, iFileSystem_1_363, iSwitchMainWindowPage_1_365, iCurrentTextsViewModel_1_367, iLogger_1_369, iDisplayProgressDialog_1_371, iImageTextDetectorFactoryFileImageTextDetectorSource_1_345);
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.ImageTranslation.ImageTextExtractor\" instance anymore.");
                    }
                    // This stack holds nothing pushed by this method. Anything disposable comes
                    // only through the dependency getters or the factory.
                    _disposal_1_5.Push(createdInstanceDisposalStack_631_2);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)dependencyDisposals_631_1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Published only after both disposal checks and both registrations have
                    // passed.
                    _containerInstanceFieldImageTextExtractor_1_560 = containerInstanceFieldImageTextExtractor_1_560;
                }
                catch(System.Exception decoratedException)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, decoratedException, createdInstanceDisposalStack_631_2, dependencyDisposals_631_1);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_561?.Release();
            }
            // A thread that read the lock before this line still waits on it and then returns
            // through the second field check.
            _containerInstanceLock_1_561 = null;
            return _containerInstanceFieldImageTextExtractor_1_560;
        }
        
        /// <summary>
        /// Returns the single AbExperimentationOverridesRepository. It combines the app-specific
        /// paths, a stream-provider factory keyed by a string, the JSON serializer and the logger,
        /// all shared through their cached getters except the factory.
        /// </summary>
        private DeepL.Persistence.ABExperimentation.AbExperimentationOverridesRepository GetContainerInstanceAbExperimentationOverridesRepository_641_0()
        {
            System.Collections.Generic.List<object> dependencyDisposals_641_1 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> createdInstanceDisposalStack_641_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
            if(!(_containerInstanceFieldAbExperimentationOverridesRepository_1_562 is null))
            {
                return _containerInstanceFieldAbExperimentationOverridesRepository_1_562;
            }
            var containerInstanceLock_1_563 = _containerInstanceLock_1_563;
            containerInstanceLock_1_563?.Wait();
            try
            {
                if(!(_containerInstanceFieldAbExperimentationOverridesRepository_1_562 is null))
                {
                    return _containerInstanceFieldAbExperimentationOverridesRepository_1_562;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.ABExperimentation.AbExperimentationOverridesRepository\" instance anymore.");
                }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Resolved before the factory is built. If this getter throws, the delegate
                    // below is never created.
                    DeepL.ViewModels.App.AppSpecificPaths iAppSpecificPaths_1_311 = GetContainerInstanceAppSpecificPaths_87_0();
                    // Each call with a string builds a new IStreamProvider through the creation
                    // helper, with its own disposal collections. Two calls with the same string
                    // still produce two separate providers, because nothing here caches them.
                    System.Func<string, DeepL.Persistence.IStreamProvider> streamProviderFunction_1_313 = (string string_701_0) =>
                    {
                        System.Collections.Generic.List<object> dependencyDisposals_701_1 = new System.Collections.Generic.List<object>();
                        System.Collections.Concurrent.ConcurrentStack<object> createdInstanceDisposalStack_701_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
                        // The disposal check runs at invocation time, so a repository that
                        // outlives the container gets ObjectDisposedException from the factory.
                        if(Disposed_1_2)
                        {
                            throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.IStreamProvider\" instance anymore.");
                        }
                        try
                        {
                            System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The string argument is passed straight to the creation helper
                            // together with this call's stack and list.
                            DeepL.Persistence.IStreamProvider result_701_4 = CreateIStreamProvider_258_3(string_701_0, createdInstanceDisposalStack_701_2, dependencyDisposals_701_1);
                            if(Disposed_1_2)
                            {
                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.IStreamProvider\" instance anymore.");
                            }
                            _disposal_1_5.Push(createdInstanceDisposalStack_701_2);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)dependencyDisposals_701_1);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return result_701_4;
                        }
                        catch(System.Exception decoratedException)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, decoratedException, createdInstanceDisposalStack_701_2, dependencyDisposals_701_1);
                        }
                        finally
                        {
                            System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Resolved after the factory is created but before construction. Its failure
                    // goes through the same catch handler as every other step.
                    DeepL.Persistence.JsonPersistenceSerializer iSerializer_1_317 = GetContainerInstanceJsonPersistenceSerializer_196_0();
                    DeepL.Utilities.Logging.Logger iLogger_1_319 = GetContainerInstanceLogger_34_0();
                    // The factory is stored unevaluated. No stream provider exists until the
                    // repository calls the delegate.
                    DeepL.Persistence.ABExperimentation.AbExperimentationOverridesRepository containerInstanceFieldAbExperimentationOverridesRepository_1_562 = new DeepL.Persistence.ABExperimentation.AbExperimentationOverridesRepository(iAppSpecificPaths_1_311, streamProviderFunction_1_313, iSerializer_1_317, iLogger_1_319);
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.ABExperimentation.AbExperimentationOverridesRepository\" instance anymore.");
                    }
                    // The repository is not pushed onto this stack, so this registration adds an
                    // empty stack.
                    _disposal_1_5.Push(createdInstanceDisposalStack_641_2);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)dependencyDisposals_641_1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The field is set only on the fully successful path, so a failed build can be
                    // retried by the next caller.
                    _containerInstanceFieldAbExperimentationOverridesRepository_1_562 = containerInstanceFieldAbExperimentationOverridesRepository_1_562;
                }
                catch(System.Exception decoratedException)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, decoratedException, createdInstanceDisposalStack_641_2, dependencyDisposals_641_1);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_563?.Release();
            }
            _containerInstanceLock_1_563 = null;
            return _containerInstanceFieldAbExperimentationOverridesRepository_1_562;
        }
        
        /// <summary>
        /// Returns the single MouseHelper, built from the shared point transformer. Whatever
        /// argument later calls pass, they receive the instance published by the first successful
        /// call.
        /// </summary>
        private DeepL.Views.Helper.MouseHelper GetContainerInstanceMouseHelper_657_1(DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_657_0)
        {
            System.Collections.Generic.List<object> dependencyDisposals_657_1 = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> createdInstanceDisposalStack_657_2 = new System.Collections.Concurrent.ConcurrentStack<object>();
            // The fast path returns the cached helper before the argument is looked at.
            if(!(_containerInstanceFieldMouseHelper_1_564 is null))
            {
                return _containerInstanceFieldMouseHelper_1_564;
            }
            var containerInstanceLock_1_565 = _containerInstanceLock_1_565;
            containerInstanceLock_1_565?.Wait();
            try
            {
                if(!(_containerInstanceFieldMouseHelper_1_564 is null))
                {
                    return _containerInstanceFieldMouseHelper_1_564;
                }
                if(Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Helper.MouseHelper\" instance anymore.");
                }
                try
                {
                    System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // The point transformer comes from its own cached getter, called inline. If
                    // that getter throws, the catch below handles it with this resolution's
                    // collections.
                    DeepL.Views.Helper.MouseHelper containerInstanceFieldMouseHelper_1_564 = new DeepL.Views.Helper.MouseHelper(GetContainerInstancePointTransformer_141_0());
                    if(Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Helper.MouseHelper\" instance anymore.");
                    }
                    // The helper is never pushed onto this stack, so the registration adds an
                    // empty stack.
                    _disposal_1_5.Push(createdInstanceDisposalStack_657_2);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange((System.Collections.Generic.IEnumerable<object>)dependencyDisposals_657_1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldMouseHelper_1_564 = containerInstanceFieldMouseHelper_1_564;
                }
                catch(System.Exception decoratedException)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, decoratedException, createdInstanceDisposalStack_657_2, dependencyDisposals_657_1);
                }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_565?.Release();
            }
            // As in the other getters, the lock is dropped only after a successful build, so the
            // next caller goes straight to the fast path.
            _containerInstanceLock_1_565 = null;
            return _containerInstanceFieldMouseHelper_1_564;
        }
    }
}
