/*
 * Lazily builds the preference collections for the dependency container's default transient scope,
 * and exposes the collections that scope disposal reads. The first enumerator yields seven
 * preferences pages in a fixed order. Each page pairs a view model fetched through a
 * GetScopeInstance method with a factory delegate that creates the page's control on demand. Each
 * factory checks the scope's disposed flag before and after creating the control, counts itself as
 * an in-flight resolution, and hands the control's disposables to this scope's stack and to the
 * container's list. Two smaller enumerators yield three shortcut view models and three shortcut
 * text objects, and explicit IDisposableRange_0_9 properties return the scope's disposal
 * collections.
 */
using MrMeeseeks.DIE;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

#pragma warning disable

namespace DeepL.DI
{
    internal sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27, IAsyncDisposable, IDisposable
    {
        private sealed partial class DIE_DefaultTransientScope : IDisposableRange_0_9, ITransientScope_1_27, IAsyncDisposable, IDisposable
        {
            /// <summary>
            /// Nothing runs until the caller enumerates, and each step fetches one view model and
            /// builds one page. For example, taking only the first two items creates the Empty and
            /// Accessibility pages, and the FilesAndTranslation getter is never called. The order
            /// is Empty, Accessibility, FilesAndTranslation, Advanced, General, KeyboardShortcuts,
            /// Developer, so code that indexes into the result depends on it. Enumerating a second
            /// time builds new page objects and new factory delegates.
            /// </summary>
            private IEnumerable<global::DeepL.Views.Preferences.IPreferencesPage> CreateMultiIEnumerable_615_3(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_615_0, ConcurrentStack<object> concurrentStack_615_1, List<object> list_615_2)
            {
                // The view model is fetched from the scope getter using the parent preferences
                // view model, before its factory exists, and both are handed to the page
                // constructor below.
                var localIEmptyPreferencesPageViewModel_615_672 = GetScopeInstanceEmptyPreferencesPageViewModel_672_1(iPreferencesViewModel_615_0);
                // Building the delegate does no work. The control is created only when the
                // delegate is invoked, which can be after the scope has been disposed, and that is
                // why the body checks the disposed flag and counts itself as a resolution.
                var localFunc__global__DeepL_Views_Preferences_EmptyPreferencesPageControl_673 = new global::System.Func<global::DeepL.ViewModels.Preferences.IEmptyPreferencesPageViewModel, global::DeepL.Views.Preferences.EmptyPreferencesPageControl>((iEmptyPreferencesPageViewModel_673_0) =>
                {
                    // Each invocation gets fresh collections. The list ends up in the container's
                    // transientScopeDisposal list and the stack in this scope's _disposal stack,
                    // so a failed creation passes on only what this call itself collected.
                    var localListObject_1_708_615_673 = new global::System.Collections.Generic.List<object>();
                    var localConcurrentStackObject_1_709_615_673 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                    // This first check is outside the try, so a call on an already disposed scope
                    // throws before the counter moves and before anything is created, and there is
                    // nothing to clean up.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.EmptyPreferencesPageControl\" instance anymore.");
                    }
                    try
                    {
                        // The increment is inside the try, so the finally below always matches it
                        // with a decrement, even when creation or the second check throws.
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // The control and its dependencies are created here, and their disposables
                        // are recorded into the two local collections rather than into the scope's
                        // shared ones.
                        var createdInstance_614_673 = CreateEmptyPreferencesPageControl_706_3(iEmptyPreferencesPageViewModel_673_0, localConcurrentStackObject_1_709_615_673, localListObject_1_708_615_673);
                        // Disposal may have started while the control was being built. This throw
                        // is caught by the catch below, which receives the local collections, so
                        // the new objects go to the exception handling instead of being registered
                        // with a scope that is already disposed.
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.EmptyPreferencesPageControl\" instance anymore.");
                        }
                        // The whole per-call stack is pushed as one element onto the scope's stack
                        // of stacks, only after both disposed checks have passed.
                        _disposal_214_5.Push(localConcurrentStackObject_1_709_615_673);
                        // The container's list is a List<object>, which is not thread-safe, so
                        // AddRange runs only while the container's lock is held. The release sits
                        // in a finally so that a throwing AddRange cannot leave the lock taken.
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(localListObject_1_708_615_673);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        return createdInstance_614_673;
                    }
                    catch (global::System.Exception createInstanceExceptionLocalVariable_612_673)
                    {
                        // What propagates is the exception returned by
                        // DisposeExceptionHandlingSyncOnly_0_19, not necessarily the caught
                        // object. It receives this scope and both local collections, so anything
                        // already created by this call can be dealt with there.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, createInstanceExceptionLocalVariable_612_673, localConcurrentStackObject_1_709_615_673, localListObject_1_708_615_673);
                    }
                    finally
                    {
                        // Worked trace: the counter starts at 0, this call raises it to 1, and a
                        // concurrent Developer control creation raises it to 2. Each finally
                        // lowers it once, so it is back at 0 after both finish.
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        // The release call reads the disposed flag, the just-decremented counter
                        // and the release object, so it sees the count after this creation has
                        // left.
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                });
                // The page receives the view model and the factory, not a built control, so
                // yielding it creates no control and touches no disposal state.
                var localIPreferencesPage_615_671 = new global::DeepL.Views.Preferences.EmptyPreferencesPage(localIEmptyPreferencesPageViewModel_615_672, localFunc__global__DeepL_Views_Preferences_EmptyPreferencesPageControl_673);
                yield return localIPreferencesPage_615_671;
                // This getter runs only once the caller asks for the second item, after the Empty
                // page has already been handed out.
                var localIAccessibilityPreferencesPageViewModel_615_674 = GetScopeInstanceAccessibilityPreferencesPageViewModel_674_1(iPreferencesViewModel_615_0);
                // Same flow as the Empty factory, but typed to the accessibility view model and
                // control. It collects into its own list and stack, which are created anew per
                // invocation, so concurrent invocations never share them.
                var localFunc__global__DeepL_Views_Preferences_Accessibility_AccessibilityPreferencesPageControl_675 = new global::System.Func<global::DeepL.ViewModels.Preferences.Accessibility.IAccessibilityPreferencesPageViewModel, global::DeepL.Views.Preferences.Accessibility.AccessibilityPreferencesPageControl>((iAccessibilityPreferencesPageViewModel_675_0) =>
                {
                    var localListObject_1_710_615_675 = new global::System.Collections.Generic.List<object>();
                    var localConcurrentStackObject_1_711_615_675 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                    // A disposed scope is rejected before the counter is touched. The message
                    // names the accessibility control type, which identifies which factory failed.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.Accessibility.AccessibilityPreferencesPageControl\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // The create method receives the caller's view model argument, not
                        // necessarily the instance fetched for the page above.
                        var createdInstance_614_675 = CreateAccessibilityPreferencesPageControl_707_3(iAccessibilityPreferencesPageViewModel_675_0, localConcurrentStackObject_1_711_615_675, localListObject_1_710_615_675);
                        // A disposal that began during creation is detected here, and the thrown
                        // exception carries the new control's collections into the catch.
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.Accessibility.AccessibilityPreferencesPageControl\" instance anymore.");
                        }
                        // After this push, the accessibility control's disposables belong to this
                        // scope and are exposed through Disposables_0_13.
                        _disposal_214_5.Push(localConcurrentStackObject_1_711_615_675);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            // The lock is held only around AddRange, so creation itself never runs
                            // under the container's lock.
                            Container_214_8.transientScopeDisposal_1_23.AddRange(localListObject_1_710_615_675);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        return createdInstance_614_675;
                    }
                    catch (global::System.Exception createInstanceExceptionLocalVariable_612_675)
                    {
                        // Any failure in the try, including the second disposed check, ends here
                        // with this call's stack and list.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, createInstanceExceptionLocalVariable_612_675, localConcurrentStackObject_1_711_615_675, localListObject_1_710_615_675);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        // This runs after every outcome, so the counter never stays raised by a
                        // failed accessibility creation.
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                });
                // The second page yielded, built from its view model and its control factory.
                var localIPreferencesPage_615_673 = new global::DeepL.Views.Preferences.Accessibility.AccessibilityPreferencesPage(localIAccessibilityPreferencesPageViewModel_615_674, localFunc__global__DeepL_Views_Preferences_Accessibility_AccessibilityPreferencesPageControl_675);
                yield return localIPreferencesPage_615_673;
                // Fetched only when the enumeration reaches the third item.
                var localIFilesAndTranslationPreferencesPageViewModel_615_676 = GetScopeInstanceFilesAndTranslationPreferencesPageViewModel_676_1(iPreferencesViewModel_615_0);
                // Factory for the files-and-translation control, with the same sequence: early
                // disposed check, counted creation, second check, registration, and then release
                // in the finally.
                var localFunc__global__DeepL_Views_Preferences_FilesAndTranslation_FilesAndTranslationPreferencesPageControl_677 = new global::System.Func<global::DeepL.ViewModels.Preferences.FilesAndTranslation.IFilesAndTranslationPreferencesPageViewModel, global::DeepL.Views.Preferences.FilesAndTranslation.FilesAndTranslationPreferencesPageControl>((iFilesAndTranslationPreferencesPageViewModel_677_0) =>
                {
                    var localListObject_1_712_615_677 = new global::System.Collections.Generic.List<object>();
                    var localConcurrentStackObject_1_713_615_677 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                    // Outside the try, so rejection here leaves the counter and both collections
                    // untouched.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.FilesAndTranslation.FilesAndTranslationPreferencesPageControl\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // The control's disposables land in the local stack and list until both
                        // checks pass.
                        var createdInstance_614_677 = CreateFilesAndTranslationPreferencesPageControl_708_3(iFilesAndTranslationPreferencesPageViewModel_677_0, localConcurrentStackObject_1_713_615_677, localListObject_1_712_615_677);
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.FilesAndTranslation.FilesAndTranslationPreferencesPageControl\" instance anymore.");
                        }
                        // The push happens before the container lock is taken. If AddRange later
                        // throws, the stack is already on the scope while the catch also receives
                        // it.
                        _disposal_214_5.Push(localConcurrentStackObject_1_713_615_677);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(localListObject_1_712_615_677);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        return createdInstance_614_677;
                    }
                    catch (global::System.Exception createInstanceExceptionLocalVariable_612_677)
                    {
                        // The handling receives this scope so it can act on the scope's state as
                        // well as on the local collections.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, createInstanceExceptionLocalVariable_612_677, localConcurrentStackObject_1_713_615_677, localListObject_1_712_615_677);
                    }
                    finally
                    {
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                });
                // The third page yielded.
                var localIPreferencesPage_615_675 = new global::DeepL.Views.Preferences.FilesAndTranslation.FilesAndTranslationPreferencesPage(localIFilesAndTranslationPreferencesPageViewModel_615_676, localFunc__global__DeepL_Views_Preferences_FilesAndTranslation_FilesAndTranslationPreferencesPageControl_677);
                yield return localIPreferencesPage_615_675;
                // Fetched only when the caller reaches the fourth item.
                var localIAdvancedPreferencesPageViewModel_615_678 = GetScopeInstanceAdvancedPreferencesPageViewModel_678_1(iPreferencesViewModel_615_0);
                // Factory for the advanced control. Each invocation creates a separate control
                // with separate disposal collections, so invoking it twice pushes two stacks onto
                // the scope.
                var localFunc__global__DeepL_Views_Preferences_Advanced_AdvancedPreferencesPageControl_679 = new global::System.Func<global::DeepL.ViewModels.Preferences.Advanced.IAdvancedPreferencesPageViewModel, global::DeepL.Views.Preferences.Advanced.AdvancedPreferencesPageControl>((iAdvancedPreferencesPageViewModel_679_0) =>
                {
                    var localListObject_1_714_615_679 = new global::System.Collections.Generic.List<object>();
                    var localConcurrentStackObject_1_715_615_679 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                    // Early rejection, before any counting or creation.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.Advanced.AdvancedPreferencesPageControl\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // Creation of the advanced control, recording into this call's
                        // collections.
                        var createdInstance_614_679 = CreateAdvancedPreferencesPageControl_709_3(iAdvancedPreferencesPageViewModel_679_0, localConcurrentStackObject_1_715_615_679, localListObject_1_714_615_679);
                        // A disposal that began during creation is caught here and routed through
                        // the catch with the new objects.
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.Advanced.AdvancedPreferencesPageControl\" instance anymore.");
                        }
                        _disposal_214_5.Push(localConcurrentStackObject_1_715_615_679);
                        // The container lock serialises this AddRange against the other factories'
                        // additions to the same list.
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(localListObject_1_714_615_679);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        return createdInstance_614_679;
                    }
                    catch (global::System.Exception createInstanceExceptionLocalVariable_612_679)
                    {
                        // The rethrown value comes from the disposal utility's exception handling.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, createInstanceExceptionLocalVariable_612_679, localConcurrentStackObject_1_715_615_679, localListObject_1_714_615_679);
                    }
                    finally
                    {
                        // The decrement always pairs with the increment at the top of the try.
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                });
                // The fourth page yielded.
                var localIPreferencesPage_615_677 = new global::DeepL.Views.Preferences.Advanced.AdvancedPreferencesPage(localIAdvancedPreferencesPageViewModel_615_678, localFunc__global__DeepL_Views_Preferences_Advanced_AdvancedPreferencesPageControl_679);
                yield return localIPreferencesPage_615_677;
                // Fetched when the fifth item is requested.
                var localIGeneralPreferencesPageViewModel_615_680 = GetScopeInstanceGeneralPreferencesPageViewModel_680_1(iPreferencesViewModel_615_0);
                // Factory for the general control, following the same checked and counted sequence
                // as the others.
                var localFunc__global__DeepL_Views_Preferences_General_GeneralPreferencesPageControl_681 = new global::System.Func<global::DeepL.ViewModels.Preferences.General.IGeneralPreferencesPageViewModel, global::DeepL.Views.Preferences.General.GeneralPreferencesPageControl>((iGeneralPreferencesPageViewModel_681_0) =>
                {
                    var localListObject_1_716_615_681 = new global::System.Collections.Generic.List<object>();
                    var localConcurrentStackObject_1_717_615_681 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                    // Fails fast on a disposed scope without creating anything.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.General.GeneralPreferencesPageControl\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // Creation of the general control into per-call collections.
                        var createdInstance_614_681 = CreateGeneralPreferencesPageControl_710_3(iGeneralPreferencesPageViewModel_681_0, localConcurrentStackObject_1_717_615_681, localListObject_1_716_615_681);
                        // The post-creation check that turns a disposal during creation into
                        // cleanup through the catch.
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.General.GeneralPreferencesPageControl\" instance anymore.");
                        }
                        // Registers this call's disposables with the scope only after the checks
                        // pass.
                        _disposal_214_5.Push(localConcurrentStackObject_1_717_615_681);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            // Guarded by the container lock, with the release in the finally.
                            Container_214_8.transientScopeDisposal_1_23.AddRange(localListObject_1_716_615_681);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        return createdInstance_614_681;
                    }
                    catch (global::System.Exception createInstanceExceptionLocalVariable_612_681)
                    {
                        // Passes this call's collections to the failure handling.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, createInstanceExceptionLocalVariable_612_681, localConcurrentStackObject_1_717_615_681, localListObject_1_716_615_681);
                    }
                    finally
                    {
                        // Runs on every exit path, keeping the counter balanced.
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                });
                // The fifth page yielded.
                var localIPreferencesPage_615_679 = new global::DeepL.Views.Preferences.General.GeneralPreferencesPage(localIGeneralPreferencesPageViewModel_615_680, localFunc__global__DeepL_Views_Preferences_General_GeneralPreferencesPageControl_681);
                yield return localIPreferencesPage_615_679;
                // Fetched when the sixth item is requested.
                var localIKeyboardShortcutsPreferencesPageViewModel_615_682 = GetScopeInstanceKeyboardShortcutsPreferencesPageViewModel_682_1(iPreferencesViewModel_615_0);
                // Factory for the keyboard shortcuts control. The shortcut view models and texts
                // yielded by the enumerators further down are separate from this delegate.
                var localFunc__global__DeepL_Views_Preferences_KeyboardShortcuts_KeyboardShortcutsPreferencesPageControl_683 = new global::System.Func<global::DeepL.ViewModels.Preferences.KeyboardShortcuts.IKeyboardShortcutsPreferencesPageViewModel, global::DeepL.Views.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageControl>((iKeyboardShortcutsPreferencesPageViewModel_683_0) =>
                {
                    var localListObject_1_718_615_683 = new global::System.Collections.Generic.List<object>();
                    var localConcurrentStackObject_1_719_615_683 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                    // Early disposed check outside the try.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageControl\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // Creation of the keyboard shortcuts control into per-call collections.
                        var createdInstance_614_683 = CreateKeyboardShortcutsPreferencesPageControl_711_3(iKeyboardShortcutsPreferencesPageViewModel_683_0, localConcurrentStackObject_1_719_615_683, localListObject_1_718_615_683);
                        // Catches a disposal that happened while the control was being built.
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPageControl\" instance anymore.");
                        }
                        // Adds this call's stack to the scope's stack of stacks.
                        _disposal_214_5.Push(localConcurrentStackObject_1_719_615_683);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            // The shared container list is changed only while the lock is held.
                            Container_214_8.transientScopeDisposal_1_23.AddRange(localListObject_1_718_615_683);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        return createdInstance_614_683;
                    }
                    catch (global::System.Exception createInstanceExceptionLocalVariable_612_683)
                    {
                        // Failure path with this call's collections.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, createInstanceExceptionLocalVariable_612_683, localConcurrentStackObject_1_719_615_683, localListObject_1_718_615_683);
                    }
                    finally
                    {
                        // Balanced decrement, followed by the release check.
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                });
                // The sixth page yielded.
                var localIPreferencesPage_615_681 = new global::DeepL.Views.Preferences.KeyboardShortcuts.KeyboardShortcutsPreferencesPage(localIKeyboardShortcutsPreferencesPageViewModel_615_682, localFunc__global__DeepL_Views_Preferences_KeyboardShortcuts_KeyboardShortcutsPreferencesPageControl_683);
                yield return localIPreferencesPage_615_681;
                // Fetched only when the caller reaches the seventh and last item.
                var localIDeveloperPreferencesPageViewModel_615_684 = GetScopeInstanceDeveloperPreferencesPageViewModel_684_1(iPreferencesViewModel_615_0);
                // Factory for the developer control, built exactly like the other six factories.
                var localFunc__global__DeepL_Views_Preferences_Developer_DeveloperPreferencesPageControl_685 = new global::System.Func<global::DeepL.ViewModels.Preferences.Developer.IDeveloperPreferencesPageViewModel, global::DeepL.Views.Preferences.Developer.DeveloperPreferencesPageControl>((iDeveloperPreferencesPageViewModel_685_0) =>
                {
                    var localListObject_1_720_615_685 = new global::System.Collections.Generic.List<object>();
                    var localConcurrentStackObject_1_721_615_685 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                    // Rejects creation on a disposed scope before counting it.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.Developer.DeveloperPreferencesPageControl\" instance anymore.");
                    }
                    try
                    {
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // Creation of the developer control into per-call collections.
                        var createdInstance_614_685 = CreateDeveloperPreferencesPageControl_712_3(iDeveloperPreferencesPageViewModel_685_0, localConcurrentStackObject_1_721_615_685, localListObject_1_720_615_685);
                        // Second check after creation. A throw here is handled by the catch with
                        // the new objects.
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Preferences.Developer.DeveloperPreferencesPageControl\" instance anymore.");
                        }
                        // Pushed only once both checks have passed.
                        _disposal_214_5.Push(localConcurrentStackObject_1_721_615_685);
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            // Lock-protected addition to the container's list.
                            Container_214_8.transientScopeDisposal_1_23.AddRange(localListObject_1_720_615_685);
                        }
                        finally
                        {
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        return createdInstance_614_685;
                    }
                    catch (global::System.Exception createInstanceExceptionLocalVariable_612_685)
                    {
                        // Failure path, handing over this call's stack and list.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, createInstanceExceptionLocalVariable_612_685, localConcurrentStackObject_1_721_615_685, localListObject_1_720_615_685);
                    }
                    finally
                    {
                        // Balances the increment whatever the outcome.
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                });
                // The last page. After it is yielded, the enumeration ends at the closing brace.
                var localIPreferencesPage_615_683 = new global::DeepL.Views.Preferences.Developer.DeveloperPreferencesPage(localIDeveloperPreferencesPageViewModel_615_684, localFunc__global__DeepL_Views_Preferences_Developer_DeveloperPreferencesPageControl_685);
                yield return localIPreferencesPage_615_683;
            }

            /// <summary>
            /// Yields three keyboard shortcut view models in the order screen capture, translate,
            /// rewrite text. Each comes from its scope getter only when the enumeration reaches it,
            /// and no factory or disposal bookkeeping happens here.
            /// </summary>
            private IEnumerable<global::DeepL.ViewModels.Preferences.KeyboardShortcuts.IKeyboardShortcutPreferenceViewModel> CreateMultiIEnumerable_749_3(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_749_0, ConcurrentStack<object> concurrentStack_749_1, List<object> list_749_2)
            {
                // Every getter receives the same parent preferences view model passed to this
                // method.
                var localIKeyboardShortcutPreferenceViewModel_749_786 = GetScopeInstanceScreenCaptureShortcutPreferenceViewModel_786_1(iPreferencesViewModel_749_0);
                yield return localIKeyboardShortcutPreferenceViewModel_749_786;
                var localIKeyboardShortcutPreferenceViewModel_749_787 = GetScopeInstanceTranslateShortcutPreferenceViewModel_787_1(iPreferencesViewModel_749_0);
                yield return localIKeyboardShortcutPreferenceViewModel_749_787;
                var localIKeyboardShortcutPreferenceViewModel_749_788 = GetScopeInstanceRewriteTextShortcutPreferenceViewModel_788_1(iPreferencesViewModel_749_0);
                yield return localIKeyboardShortcutPreferenceViewModel_749_788;
            }

            /// <summary>
            /// Yields three shortcut text objects in the same order as the view model enumerator
            /// above: screen capture, translate, rewrite. Code that pairs the two sequences by
            /// position relies on this matching order.
            /// </summary>
            private IEnumerable<global::DeepL.ViewModels.Preferences.KeyboardShortcuts.IShortcutPreferenceTexts> CreateMultiIEnumerable_859_3(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_859_0, ConcurrentStack<object> concurrentStack_859_1, List<object> list_859_2)
            {
                // Fetched lazily, like the view models, so stopping after the first item skips the
                // translate and rewrite getters.
                var localIShortcutPreferenceTexts_859_873 = GetScopeInstanceScreenCaptureShortcutTexts_873_1(iPreferencesViewModel_859_0);
                yield return localIShortcutPreferenceTexts_859_873;
                var localIShortcutPreferenceTexts_859_874 = GetScopeInstanceTranslateShortcutTexts_874_1(iPreferencesViewModel_859_0);
                yield return localIShortcutPreferenceTexts_859_874;
                var localIShortcutPreferenceTexts_859_875 = GetScopeInstanceRewriteShortcutTexts_875_1(iPreferencesViewModel_859_0);
                yield return localIShortcutPreferenceTexts_859_875;
            }

            /// <summary>
            /// Reports transient scopes for disposal. This scope reports none.
            /// </summary>
            object[] IDisposableRange_0_9.TransientScopes_0_12
            {
                get
                {
                    // A new zero-length array is created on every read, so disposal logic
                    // iterating it does nothing here.
                    return new object[0];
                }
            }

            /// <summary>
            /// Exposes the stack of per-creation stacks that the control factories push onto.
            /// </summary>
            ConcurrentStack<ConcurrentStack<object>> IDisposableRange_0_9.Disposables_0_13
            {
                get
                {
                    // Stacks are pushed in completion order, so the first one popped belongs to
                    // the control whose creation finished most recently.
                    return _disposal_214_5;
                }
            }
            /// <summary>
            /// Exposes the bag of user-defined synchronous disposables.
            /// </summary>
            ConcurrentBag<IDisposable> IDisposableRange_0_9.UserDefinedSyncDisposables_0_14
            {
                get
                {
                    // A ConcurrentBag has no order, so disposal of these entries cannot rely on
                    // creation order.
                    return concurrentBag_214_3;
                }
            }
            /// <summary>
            /// Exposes the bag of user-defined asynchronous disposables, kept apart from the
            /// synchronous ones so they can be disposed through IAsyncDisposable.
            /// </summary>
            ConcurrentBag<IAsyncDisposable> IDisposableRange_0_9.UserDefinedAsyncDisposables_0_15
            {
                get
                {
                    // Like the synchronous bag, this is unordered and can be added to from several
                    // threads.
                    return concurrentBag_214_4;
                }
            }
        }

    }
}
