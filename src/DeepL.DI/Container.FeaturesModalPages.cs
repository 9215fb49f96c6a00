/*
 * Lazily builds the Container's ordered sequence of features-modal pages, one wrapper page per
 * feature. For each feature, it fetches a page view model from a container accessor. It pairs that
 * view model with a factory delegate that builds the matching inner page from a view model
 * supplied later, when the delegate is called, and the wrapper receives both. Each factory call
 * does the following in order: it refuses to run on a disposed container, counts itself in
 * resolutionCounter_1_21 while it works, and gathers the new page's objects in a private stack and
 * list. On success it merges these into _disposal_1_5 and transientScopeDisposal_1_23. On failure
 * it hands them, with the exception, to DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19
 * and throws whatever that returns.
 */
namespace DeepL.DI;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using MrMeeseeks.DIE;

#nullable enable
#pragma warning disable CS0169
#pragma warning disable CS1998
#pragma warning disable CS0649
#pragma warning disable CS1591

sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27, IAsyncDisposable, IDisposable
{
/// <summary>
/// Yields nine pages in a fixed order: Insert, DocumentTranslation, ScreenCapture, Glossary,
/// Shortcut, DictionaryAndAlternatives, Write, Empty, Formality. Because the body uses yield
/// return, calling the method runs nothing. Each MoveNext runs only the block for the next page.
/// For example, a caller that takes two items runs only the Insert and DocumentTranslation
/// view-model lookups. Enumerating the same result again reruns the body from the top, so it
/// creates new wrapper objects and new factory delegates.
/// </summary>
IEnumerable<DeepL.Views.FeaturesModal.IFeaturesModalPage> CreateMultiIEnumerable_531_3(DeepL.ViewModels.FeaturesModal.IFeaturesModalViewModel iFeaturesModalViewModel_531_0
    , ConcurrentStack<object> concurrentStack_531_1
    , List<object> list_531_2
    )
{
    {
    // Runs when enumeration reaches this block, not when the method is called. The wrapper holds
    // this instance, while the factory below works on whatever view model it is given when
    // invoked.
    var globalScriptsFeaturesModalPageViewModelInstance_531_3 = GetContainerInstanceInsertPageViewModel_428_0();
    {

            // Defining the delegate builds nothing. It runs only when the wrapper invokes it,
            // possibly more than once, and each call makes a fresh InsertPage with its own
            // bookkeeping. Because it captures this, it reads the container's disposal state and
            // counters at the moment of each call, not at enumeration time.
            Func<DeepL.ViewModels.FeaturesModal.IInsertPageViewModel, DeepL.Views.FeaturesModal.InsertPage> createFunction_531_4 = (DeepL.ViewModels.FeaturesModal.IInsertPageViewModel iInsertPageViewModel_605_0) =>
            {
                // A fresh list and stack for every call. Both are passed to CreateInsertPage_647_3
                // and afterwards either merged into the container's collections or handed to the
                // failure handler, so one call's contents never mix with another call's.
                List<object> list_605_0 = [];
                ConcurrentStack<object> concurrentStack_605_1 = new ConcurrentStack<object>();

                // This check sits before the try, so a throw here skips both catch and finally.
                // Nothing has been counted or created yet, so there is nothing to decrement or
                // hand over.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.InsertPage\" instance anymore.");
                }

                try
                {
                    // Marks a resolution in progress. Interlocked keeps the count exact when
                    // factories run on several threads. The finally block reverses it on every
                    // exit from the try.
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The page is built from the view model passed to the factory, not from the
                    // instance fetched for the wrapper above.
                    var globalScriptsFeaturesModalPageGlobalScriptsFeaturesModalPageByIGlobalScriptsFeaturesModalPageViewModelInstance = CreateInsertPage_647_3(iInsertPageViewModel_605_0, concurrentStack_605_1, list_605_0);
                    // Rechecked because disposal can begin while the page is being built. Throwing
                    // inside the try routes this call's stack and list to the catch handler,
                    // instead of merging them into the container after disposal has started.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.InsertPage\" instance anymore.");
                    }

                    // The whole per-call stack becomes a single entry in _disposal_1_5, keeping
                    // its internal order. The list below is handled differently: its items are
                    // copied in one by one.
                    _disposal_1_5.Push(concurrentStack_605_1);
                    // Only the merge into transientScopeDisposal_1_23 happens under this lock.
                    // Releasing in finally means a throwing AddRange cannot leave the lock held
                    // and stall later factory calls.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(list_605_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // The page reaches the caller only after both registrations have succeeded.
                    return globalScriptsFeaturesModalPageGlobalScriptsFeaturesModalPageByIGlobalScriptsFeaturesModalPageViewModelInstance;
                }
                catch (Exception e)
                {
                    // Catches failures from the build, from the disposed recheck and from the
                    // registration steps. The caller receives the exception object returned by
                    // DisposeExceptionHandlingSyncOnly_0_19, which is given the original exception
                    // plus this call's stack and list.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_605_1, list_605_0);
                }
                finally
                {
                    // Runs on success and failure alike, balancing the increment. The decrement
                    // comes first, so ReleaseDisposeAsync_0_21 gets the count without this
                    // resolution, along with the _disposed_1_0 flag and releaseDisposeAsync_1_22.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;

            // The wrapper pairs the fetched view model with the factory and is yielded as an
            // IFeaturesModalPage.
            var globalScriptsFeaturesModalPageGlobalScriptsFeaturesModalPageByIGlobalScriptsFeaturesModalPageViewModelInstanceFunc_531_5 = new DeepL.Views.FeaturesModal.InsertFeaturesModalPage(globalScriptsFeaturesModalPageViewModelInstance_531_3, createFunction_531_4);
            // Enumeration pauses here until the caller asks for the next item. If the caller stops
            // now, none of the later view-model lookups run.
            yield return globalScriptsFeaturesModalPageGlobalScriptsFeaturesModalPageByIGlobalScriptsFeaturesModalPageViewModelInstanceFunc_531_5;
        }
    }
    {
    // Fetched only when the caller advances to the second item.
    var documentationTranslationFeaturesModalPageViewModelInstance_531_7 = GetContainerInstanceDocumentTranslationPageViewModel_426_0();
    {

            // Same guard, counter and registration sequence as the Insert factory, here producing
            // a DocumentTranslationPage from an IDocumentTranslationPageViewModel supplied at call
            // time.
            Func<DeepL.ViewModels.FeaturesModal.IDocumentTranslationPageViewModel, DeepL.Views.FeaturesModal.DocumentTranslationPage> createFunction_531_8 = (DeepL.ViewModels.FeaturesModal.IDocumentTranslationPageViewModel iDocumentTranslationPageViewModel_606_0) =>
            {
                List<object> list_606_0 = [];
                ConcurrentStack<object> concurrentStack_606_1 = new ConcurrentStack<object>();

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.DocumentTranslationPage\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var documentationTranslationFeaturesModalPageDocumentationTranslationFeaturesModalPageByIDocumentationTranslationFeaturesModalPageViewModelInstance = CreateDocumentTranslationPage_648_3(iDocumentTranslationPageViewModel_606_0, concurrentStack_606_1, list_606_0);
                    // Trace: if disposal begins while CreateDocumentTranslationPage_648_3 runs,
                    // this recheck throws. The catch then passes stack and list to the handler,
                    // and the finally decrements the counter. The stack is never pushed onto
                    // _disposal_1_5.
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.DocumentTranslationPage\" instance anymore.");
                    }

                    _disposal_1_5.Push(concurrentStack_606_1);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(list_606_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    return documentationTranslationFeaturesModalPageDocumentationTranslationFeaturesModalPageByIDocumentationTranslationFeaturesModalPageViewModelInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_606_1, list_606_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;

            // The wrapper type here is DocumentationTranslationFeaturesModalPage, paired with the
            // DocumentTranslation view model and factory.
            var documentationTranslationFeaturesModalPageDocumentationTranslationFeaturesModalPageByIDocumentationTranslationFeaturesModalPageViewModelInstanceFunc_531_9 = new DeepL.Views.FeaturesModal.DocumentationTranslationFeaturesModalPage(documentationTranslationFeaturesModalPageViewModelInstance_531_7, createFunction_531_8);
            yield return documentationTranslationFeaturesModalPageDocumentationTranslationFeaturesModalPageByIDocumentationTranslationFeaturesModalPageViewModelInstanceFunc_531_9;
        }
    }
    {
    // Third page. Its view model is fetched only when enumeration reaches it.
    var screenCaptureFeaturesModalPageViewModelInstance_532_4 = GetContainerInstanceScreenCapturePageViewModel_424_0();
    {

            // Builds a ScreenCapturePage from an IScreenCapturePageViewModel on each call, with
            // its own stack and list.
            Func<DeepL.ViewModels.FeaturesModal.IScreenCapturePageViewModel, DeepL.Views.FeaturesModal.ScreenCapturePage> createFunction_532_5 = (DeepL.ViewModels.FeaturesModal.IScreenCapturePageViewModel iScreenCapturePageViewModel_607_0) =>
            {
                List<object> list_607_0 = [];
                ConcurrentStack<object> concurrentStack_607_1 = new ConcurrentStack<object>();

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.ScreenCapturePage\" instance anymore.");
                }

                try
                {
                    // Counter trace: two overlapping calls on different threads raise
                    // resolutionCounter_1_21 by two. The count returns to its earlier value only
                    // after both finally blocks have run.
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var screenCaptureFeaturesModalPageScreenCaptureFeaturesModalPageByIScreenCaptureFeaturesModalPageViewModelInstance = CreateScreenCapturePage_649_3(iScreenCapturePageViewModel_607_0, concurrentStack_607_1, list_607_0);
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.ScreenCapturePage\" instance anymore.");
                    }

                    _disposal_1_5.Push(concurrentStack_607_1);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(list_607_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    return screenCaptureFeaturesModalPageScreenCaptureFeaturesModalPageByIScreenCaptureFeaturesModalPageViewModelInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_607_1, list_607_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;

            // The ScreenCaptureFeaturesModalPage wrapper receives the fetched view model and the
            // factory.
            var screenCaptureFeaturesModalPageScreenCaptureFeaturesModalPageByIScreenCaptureFeaturesModalPageViewModelInstanceFunc_532_6 = new DeepL.Views.FeaturesModal.ScreenCaptureFeaturesModalPage(screenCaptureFeaturesModalPageViewModelInstance_532_4, createFunction_532_5);
            yield return screenCaptureFeaturesModalPageScreenCaptureFeaturesModalPageByIScreenCaptureFeaturesModalPageViewModelInstanceFunc_532_6;
        }
    }
    {
    // Fourth page. It is reached only if the caller continues past the screen capture page.
    var glossaryFeaturesModalPageViewModelInstance_533_12 = GetContainerInstanceGlossaryPageViewModel_429_0();
    {

            // Produces a GlossaryPage per call, using the same guard and registration steps as the
            // other factories.
            Func<DeepL.ViewModels.FeaturesModal.IGlossaryPageViewModel, DeepL.Views.FeaturesModal.GlossaryPage> createFunction_533_13 = (DeepL.ViewModels.FeaturesModal.IGlossaryPageViewModel iGlossaryPageViewModel_608_0) =>
            {
                List<object> list_608_0 = [];
                ConcurrentStack<object> concurrentStack_608_1 = new ConcurrentStack<object>();

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.GlossaryPage\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var glossaryFeaturesModalPageGlossaryFeaturesModalPageByIGlossaryFeaturesModalPageViewModelInstance = CreateGlossaryPage_650_3(iGlossaryPageViewModel_608_0, concurrentStack_608_1, list_608_0);
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.GlossaryPage\" instance anymore.");
                    }

                    // The push onto _disposal_1_5 is made without taking
                    // transientScopeDisposalLock_1_24. Only the list merge below waits on it.
                    _disposal_1_5.Push(concurrentStack_608_1);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(list_608_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    return glossaryFeaturesModalPageGlossaryFeaturesModalPageByIGlossaryFeaturesModalPageViewModelInstance;
                }
                catch (Exception e)
                {
                    // If CreateGlossaryPage_650_3 throws partway, the stack and list hold whatever
                    // that call placed in them before the throw. That partial content is what the
                    // handler receives.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_608_1, list_608_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;

            var glossaryFeaturesModalPageGlossaryFeaturesModalPageByIGlossaryFeaturesModalPageViewModelInstanceFunc_533_14 = new DeepL.Views.FeaturesModal.GlossaryFeaturesModalPage(glossaryFeaturesModalPageViewModelInstance_533_12, createFunction_533_13);
            yield return glossaryFeaturesModalPageGlossaryFeaturesModalPageByIGlossaryFeaturesModalPageViewModelInstanceFunc_533_14;
        }
    }
    {
    // Fifth page, for the shortcut feature.
    var shortcutFeaturesModalPageViewModelInstance_534_12 = GetContainerInstanceShortcutPageViewModel_425_0();
    {

            // Produces a ShortcutPage per call. A disposed container is rejected both before and
            // after the build.
            Func<DeepL.ViewModels.FeaturesModal.IShortcutPageViewModel, DeepL.Views.FeaturesModal.ShortcutPage> createFunction_534_13 = (DeepL.ViewModels.FeaturesModal.IShortcutPageViewModel iShortcutPageViewModel_609_0) =>
            {
                List<object> list_609_0 = [];
                ConcurrentStack<object> concurrentStack_609_1 = new ConcurrentStack<object>();

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.ShortcutPage\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var shortcutFeaturesModalPageShortcutFeaturesModalPageByIShortcutFeaturesModalPageViewModelInstance = CreateShortcutPage_651_3(iShortcutPageViewModel_609_0, concurrentStack_609_1, list_609_0);
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.ShortcutPage\" instance anymore.");
                    }

                    // On success, this call's objects end up in two places: the stack as one entry
                    // of _disposal_1_5, and the list's items inside transientScopeDisposal_1_23.
                    _disposal_1_5.Push(concurrentStack_609_1);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(list_609_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    return shortcutFeaturesModalPageShortcutFeaturesModalPageByIShortcutFeaturesModalPageViewModelInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_609_1, list_609_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;

            var shortcutFeaturesModalPageShortcutFeaturesModalPageByIShortcutFeaturesModalPageViewModelInstanceFunc_534_14 = new DeepL.Views.FeaturesModal.ShortcutFeaturesModalPage(shortcutFeaturesModalPageViewModelInstance_534_12, createFunction_534_13);
            yield return shortcutFeaturesModalPageShortcutFeaturesModalPageByIShortcutFeaturesModalPageViewModelInstanceFunc_534_14;
        }
    }
    {
    // Sixth page, for dictionary and alternatives.
    var dictionaryAndAlternativesFeaturesModalPageViewModelInstance_534_16 = GetContainerInstanceDictionaryAndAlternativesPageViewModel_431_0();
    {

            // Produces a DictionaryAndAlternativesPage per call from the view model supplied by
            // the wrapper.
            Func<DeepL.ViewModels.FeaturesModal.IDictionaryAndAlternativesPageViewModel, DeepL.Views.FeaturesModal.DictionaryAndAlternativesPage> createFunction_534_17 = (DeepL.ViewModels.FeaturesModal.IDictionaryAndAlternativesPageViewModel iDictionaryAndAlternativesPageViewModel_610_0) =>
            {
                List<object> list_610_0 = [];
                ConcurrentStack<object> concurrentStack_610_1 = new ConcurrentStack<object>();

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.DictionaryAndAlternativesPage\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var dictionaryAndAlternativesFeaturesModalPageDictionaryAndAlternativesFeaturesModalPageByIDictionaryAndAlternativesFeaturesModalPageViewModelInstance = CreateDictionaryAndAlternativesPage_652_3(iDictionaryAndAlternativesPageViewModel_610_0, concurrentStack_610_1, list_610_0);
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.DictionaryAndAlternativesPage\" instance anymore.");
                    }

                    _disposal_1_5.Push(concurrentStack_610_1);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // If the build left the list empty, AddRange adds nothing, but the lock is
                        // still taken and released.
                        transientScopeDisposal_1_23.AddRange(list_610_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    return dictionaryAndAlternativesFeaturesModalPageDictionaryAndAlternativesFeaturesModalPageByIDictionaryAndAlternativesFeaturesModalPageViewModelInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_610_1, list_610_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;

            var dictionaryAndAlternativesFeaturesModalPageDictionaryAndAlternativesFeaturesModalPageByIDictionaryAndAlternativesFeaturesModalPageViewModelInstanceFunc_534_18 = new DeepL.Views.FeaturesModal.DictionaryAndAlternativesFeaturesModalPage(dictionaryAndAlternativesFeaturesModalPageViewModelInstance_534_16, createFunction_534_17);
            yield return dictionaryAndAlternativesFeaturesModalPageDictionaryAndAlternativesFeaturesModalPageByIDictionaryAndAlternativesFeaturesModalPageViewModelInstanceFunc_534_18;
        }
    }
    {
    // Seventh page, for the write feature.
    var writeFeaturesModalPageViewModelInstance_534_20 = GetContainerInstanceWritePageViewModel_430_0();
    {

            // Produces a WritePage per call.
            Func<DeepL.ViewModels.FeaturesModal.IWritePageViewModel, DeepL.Views.FeaturesModal.WritePage> createFunction_534_21 = (DeepL.ViewModels.FeaturesModal.IWritePageViewModel iWritePageViewModel_611_0) =>
            {
                List<object> list_611_0 = [];
                ConcurrentStack<object> concurrentStack_611_1 = new ConcurrentStack<object>();

                // If the container is already disposed when the wrapper calls this factory, the
                // exception comes from here. The counter, the catch handler and
                // ReleaseDisposeAsync_0_21 are not involved.
                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.WritePage\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var writeFeaturesModalPageWriteFeaturesModalPageByIWriteFeaturesModalPageViewModelInstance = CreateWritePage_653_3(iWritePageViewModel_611_0, concurrentStack_611_1, list_611_0);
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.WritePage\" instance anymore.");
                    }

                    _disposal_1_5.Push(concurrentStack_611_1);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(list_611_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    return writeFeaturesModalPageWriteFeaturesModalPageByIWriteFeaturesModalPageViewModelInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_611_1, list_611_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;

            var writeFeaturesModalPageWriteFeaturesModalPageByIWriteFeaturesModalPageViewModelInstanceFunc_534_22 = new DeepL.Views.FeaturesModal.WriteFeaturesModalPage(writeFeaturesModalPageViewModelInstance_534_20, createFunction_534_21);
            yield return writeFeaturesModalPageWriteFeaturesModalPageByIWriteFeaturesModalPageViewModelInstanceFunc_534_22;
        }
    }
    {
    // Eighth page. Even the empty page gets its own view model lookup and factory.
    var emptyFeaturesModalPageViewModelInstance_534_24 = GetContainerInstanceEmptyPageViewModel_427_0();
    {

            // Produces an EmptyPage per call through the same full guard, counter and registration
            // path as the feature pages.
            Func<DeepL.ViewModels.FeaturesModal.IEmptyPageViewModel, DeepL.Views.FeaturesModal.EmptyPage> createFunction_534_25 = (DeepL.ViewModels.FeaturesModal.IEmptyPageViewModel iEmptyPageViewModel_612_0) =>
            {
                List<object> list_612_0 = [];
                ConcurrentStack<object> concurrentStack_612_1 = new ConcurrentStack<object>();

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.EmptyPage\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var emptyFeaturesModalPageEmptyFeaturesModalPageByIEmptyFeaturesModalPageViewModelInstance = CreateEmptyPage_654_3(iEmptyPageViewModel_612_0, concurrentStack_612_1, list_612_0);
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.EmptyPage\" instance anymore.");
                    }

                    _disposal_1_5.Push(concurrentStack_612_1);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(list_612_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    return emptyFeaturesModalPageEmptyFeaturesModalPageByIEmptyFeaturesModalPageViewModelInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_612_1, list_612_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;

            var emptyFeaturesModalPageEmptyFeaturesModalPageByIEmptyFeaturesModalPageViewModelInstanceFunc_534_26 = new DeepL.Views.FeaturesModal.EmptyFeaturesModalPage(emptyFeaturesModalPageViewModelInstance_534_24, createFunction_534_25);
            yield return emptyFeaturesModalPageEmptyFeaturesModalPageByIEmptyFeaturesModalPageViewModelInstanceFunc_534_26;
        }
    }
    {
    // Ninth and final page. Its view model is fetched only if enumeration gets this far.
    var formalityFeaturesModalPageViewModelInstance_534_28 = GetContainerInstanceFormalityPageViewModel_423_0();
    {

            // Produces a FormalityPage per call, with the same disposal checks and bookkeeping as
            // the other eight factories.
            Func<DeepL.ViewModels.FeaturesModal.IFormalityPageViewModel, DeepL.Views.FeaturesModal.FormalityPage> createFunction_534_29 = (DeepL.ViewModels.FeaturesModal.IFormalityPageViewModel iFormalityPageViewModel_613_0) =>
            {
                List<object> list_613_0 = [];
                ConcurrentStack<object> concurrentStack_613_1 = new ConcurrentStack<object>();

                if (Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.FormalityPage\" instance anymore.");
                }

                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var formalityFeaturesModalPageFormalityFeaturesModalPageByIFormalityFeaturesModalPageViewModelInstance = CreateFormalityPage_655_3(iFormalityPageViewModel_613_0, concurrentStack_613_1, list_613_0);
                    if (Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeaturesModal.FormalityPage\" instance anymore.");
                    }

                    _disposal_1_5.Push(concurrentStack_613_1);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(list_613_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    return formalityFeaturesModalPageFormalityFeaturesModalPageByIFormalityFeaturesModalPageViewModelInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, concurrentStack_613_1, list_613_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;

            var formalityFeaturesModalPageFormalityFeaturesModalPageByIFormalityFeaturesModalPageViewModelInstanceFunc_534_30 = new DeepL.Views.FeaturesModal.FormalityFeaturesModalPage(formalityFeaturesModalPageViewModelInstance_534_28, createFunction_534_29);
            // After this yield, the enumerator reports no more items. The order of these blocks is
            // the order callers see, so a new page must be placed deliberately within this
            // sequence.
            yield return formalityFeaturesModalPageFormalityFeaturesModalPageByIFormalityFeaturesModalPageViewModelInstanceFunc_534_30;
        }
    }
}
}
