/*
 * Builds the view and display objects of one transient scope of the dependency container, each
 * wired to its dependencies and to the scope's disposal tracking. Every guarded build follows the
 * same path. It checks Disposed_214_2, counts itself in resolutionCounter_214_6 and builds with a
 * fresh ConcurrentStack (and, inside factories, a fresh List) that collect what the build creates.
 * It checks Disposed_214_2 again, then registers the stack on _disposal_214_5 and the list on the
 * container. On failure it throws what DisposeExceptionHandlingSyncOnly_0_19 returns, and in every
 * case it uncounts itself and calls ReleaseDisposeAsync_0_21. The display builders pass this scope
 * to the display as an IDisposable, plus factory delegates that rerun this guarded path on each
 * call.
 */
namespace DeepL.DI
{
    internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
    {
        private sealed partial class DIE_DefaultTransientScope : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
        {
            /// <summary>
            /// Builds an AssistantView from an existing view model. Instead of an
            /// IAssistantViewContext, the view gets a factory delegate, so contexts are resolved
            /// only when the view asks for them and each one goes through the guarded path below.
            /// The stack and list parameters are not passed on here, because the factory builds its
            /// own per call.
            /// </summary>
            private global::DeepL.Views.Assistant.AssistantView CreateAssistantView_391_3(global::DeepL.ViewModels.Assistant.IAssistantViewModel iAssistantViewModel_391_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_391_1, global::System.Collections.Generic.List<object> list_391_2)
            {
                // The dispatcher scheduler owner is a container-level instance, so every view
                // built here shares the same object rather than getting a new one.
                var dispatcherSchedulerOwner_391_3 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                // Each invocation is an independent resolution with its own tracking collections.
                // A context created minutes after the view still gets registered for disposal, or
                // rejected if the scope has since been disposed.
                global::System.Func<global::DeepL.ViewModels.Assistant.IAssistantViewModel, global::DeepL.ViewModels.Assistant.IAssistantViewContext> createIAssistantViewContext_480_0 = (global::DeepL.ViewModels.Assistant.IAssistantViewModel iAssistantViewModel_480_0) =>
                {
                    // Fresh collections per call keep what this one resolution creates apart from
                    // earlier calls, so a failure can hand exactly this call's objects to the
                    // cleanup helper.
                    var localList_537_2 = new global::System.Collections.Generic.List<object>();
                    var localConcurrentStack_537_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    // This first check sits outside the try, so a rejected call never touches
                    // resolutionCounter_214_6 and the finally block does not run. That keeps the
                    // increment and decrement paired.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.IAssistantViewContext\" instance anymore.");
                    }
                    try
                    {
                        // Interlocked is used because factories on several threads can resolve
                        // through the same scope at once and share this counter field.
                        global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                        // The local stack and list are passed down so that anything
                        // CreateIAssistantViewContext_537_3 creates is recorded in them rather
                        // than directly on the scope.
                        var createReturnValue_537_3 = CreateIAssistantViewContext_537_3(iAssistantViewModel_480_0, localConcurrentStack_537_1, localList_537_2);
                        // Disposal may have started while the context was being built. Throwing
                        // here, inside the try, routes to the catch below, so the just-built
                        // objects go to the cleanup helper instead of being returned from a
                        // disposed scope.
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Assistant.IAssistantViewContext\" instance anymore.");
                        }
                        // The local stack is pushed onto the scope's own stack only after both
                        // checks pass. A failed resolution therefore never leaves entries on
                        // _disposal_214_5.
                        _disposal_214_5.Push(localConcurrentStack_537_1);
                        // transientScopeDisposal_1_23 lives on the container and is shared by all
                        // transient scopes, so appends are serialized through this lock object's
                        // Wait and Release pair.
                        Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            Container_214_8.transientScopeDisposal_1_23.AddRange(localList_537_2);
                        }
                        finally
                        {
                            // Releasing in finally means an exception from AddRange cannot leave
                            // the container-wide lock held, which would block every later
                            // registration.
                            Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        return createReturnValue_537_3;
                    }
                    catch (global::System.Exception exception)
                    {
                        // The helper receives this scope, the exception and both local
                        // collections, and what it returns is thrown. Objects collected before the
                        // failure are handed over with the error rather than registered.
                        throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localConcurrentStack_537_1, localList_537_2);
                    }
                    finally
                    {
                        // The decrement comes before ReleaseDisposeAsync_0_21, so that call sees
                        // the count without this finished resolution. It receives the disposed
                        // flag and the counter by reference together with
                        // releaseDisposeAsync_214_7.
                        global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                        MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                    }
                };
                // The view is given the model, the shared dispatcher owner and the context
                // factory. Nothing else is registered by this method.
                return new global::DeepL.Views.Assistant.AssistantView(iAssistantViewModel_391_0, dispatcherSchedulerOwner_391_3, createIAssistantViewContext_480_0);
            }

            /// <summary>
            /// Builds the assistant feature-introduction display under the guarded pattern. It
            /// captures two factories and passes this scope as the display's disposer. Its tracking
            /// stack is pushed onto _disposal_214_5 only after the display is built and the scope
            /// is confirmed still alive.
            /// </summary>
            internal global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionDisplay CreateTransientScopeAssistantFeatureIntroductionDisplay_418_1(global::System.Collections.Generic.List<object> list_418_0)
            {
                // The outer build uses only a stack and no local list, which is why the catch
                // below passes null for the list.
                var concurrentStack_418_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionDisplay\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    // The current active window is read once, when the display is built, and the
                    // same object is handed to the display for its whole lifetime.
                    var currentActiveWindow_418_2 = Container_214_8.GetContainerInstanceCurrentActiveWindow_121_0();
                    // This factory takes no argument. Each call resolves a view model through
                    // GetScopeInstanceAssistantFeatureIntroductionViewModel_598_0 via
                    // CreateIAssistantFeatureIntroductionViewModel_558_2, with its own counter
                    // bracket and disposal check.
                    global::System.Func<global::DeepL.ViewModels.FeatureIntroduction.Assistant.IAssistantFeatureIntroductionViewModel> createIAssistantFeatureIntroductionViewModel_529_0 = () =>
                    {
                        var localList_558_1 = new global::System.Collections.Generic.List<object>();
                        var localConcurrentStack_558_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeatureIntroduction.Assistant.IAssistantFeatureIntroductionViewModel\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // Only this call's collections are passed, so objects from one view
                            // model resolution are registered or cleaned up independently of the
                            // display that owns the factory.
                            var createReturnValue_558_2 = CreateIAssistantFeatureIntroductionViewModel_558_2(localConcurrentStack_558_0, localList_558_1);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.FeatureIntroduction.Assistant.IAssistantFeatureIntroductionViewModel\" instance anymore.");
                            }
                            _disposal_214_5.Push(localConcurrentStack_558_0);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(localList_558_1);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return createReturnValue_558_2;
                        }
                        catch (global::System.Exception exception)
                        {
                            // Same failure route as the other factories: the exception is rethrown
                            // in the form the helper returns, after the helper has received this
                            // call's collections.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localConcurrentStack_558_0, localList_558_1);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // The window factory takes both the view model and a Window chosen by the
                    // caller at call time, unlike currentActiveWindow_418_2, which was fixed at
                    // build time.
                    global::System.Func<global::DeepL.ViewModels.FeatureIntroduction.Assistant.IAssistantFeatureIntroductionViewModel, global::System.Windows.Window, global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionWindow> createAssistantFeatureIntroductionWindow_529_1 = (global::DeepL.ViewModels.FeatureIntroduction.Assistant.IAssistantFeatureIntroductionViewModel iAssistantFeatureIntroductionViewModel_529_0, global::System.Windows.Window window_529_1) =>
                    {
                        var localList_559_3 = new global::System.Collections.Generic.List<object>();
                        var localConcurrentStack_559_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionWindow\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // Argument order matches
                            // CreateAssistantFeatureIntroductionWindow_559_4: view model, window,
                            // then the local stack and list.
                            var createReturnValue_559_4 = CreateAssistantFeatureIntroductionWindow_559_4(iAssistantFeatureIntroductionViewModel_529_0, window_529_1, localConcurrentStack_559_2, localList_559_3);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionWindow\" instance anymore.");
                            }
                            _disposal_214_5.Push(localConcurrentStack_559_2);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(localList_559_3);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            // Returned only after the window's collections are attached to the
                            // scope and the container, so disposing either one reaches what the
                            // window's creation recorded.
                            return createReturnValue_559_4;
                        }
                        catch (global::System.Exception exception)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localConcurrentStack_559_2, localList_559_3);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // The scope itself goes to the display as an IDisposable. Calling Dispose on
                    // that reference disposes this whole transient scope, including everything the
                    // factories above registered in it.
                    global::System.IDisposable disposeSelf_418_3 = this;
                    var assistantFeatureIntroductionDisplay_418_4 = new global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionDisplay(currentActiveWindow_418_2, createIAssistantFeatureIntroductionViewModel_529_0, createAssistantFeatureIntroductionWindow_529_1, disposeSelf_418_3);
                    // Checked after construction as well, because the scope can be disposed while
                    // the display's constructor runs. The throw is caught below, so the stack
                    // reaches the cleanup helper.
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionDisplay\" instance anymore.");
                    }
                    // Registering the stack here, after the last check, keeps a display that was
                    // never returned from appearing in the scope's disposal stack.
                    _disposal_214_5.Push(concurrentStack_418_1);
                    return assistantFeatureIntroductionDisplay_418_4;
                }
                catch (global::System.Exception exception)
                {
                    // The list argument is null because this outer build never created one. Only
                    // the stack is handed over for cleanup.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_418_1, null);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    // Runs whether the build succeeded or failed, and only after the decrement
                    // above, so every counted resolution is followed by exactly one release call.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }

            /// <summary>
            /// Resolves the preferences view model for the given page through
            /// GetScopeInstancePreferencesViewModel_532_1. That call receives only the page, so
            /// nothing is recorded in the passed stack or list by this method.
            /// </summary>
            private global::DeepL.ViewModels.Preferences.IPreferencesViewModel CreateIPreferencesViewModel_475_3(global::DeepL.ViewModels.Preferences.Display.ShowPreferencePage showPreferencePage_475_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_475_1, global::System.Collections.Generic.List<object> list_475_2)
            {
                return GetScopeInstancePreferencesViewModel_532_1(showPreferencePage_475_0);
            }

            /// <summary>
            /// Builds a PreferencesView, unguarded. The caller owns the disposal checks and passes
            /// in the stack and list that collect what is created here.
            /// </summary>
            private global::DeepL.Views.Preferences.PreferencesView CreatePreferencesView_476_3(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_476_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_476_1, global::System.Collections.Generic.List<object> list_476_2)
            {
                var dispatcherSchedulerOwner_476_3 = Container_214_8.GetContainerInstanceDispatcherSchedulerOwner_49_0();
                // The caller's stack and list are forwarded, so objects created for the enumerable
                // are tracked with the same resolution as the view.
                var multiIEnumerable_615_3 = CreateMultiIEnumerable_615_3(iPreferencesViewModel_476_0, concurrentStack_476_1, list_476_2);
                var notificationsViewModel_476_7 = Container_214_8.GetContainerInstanceNotificationsViewModel_445_0();
                var currentTextsViewModel_476_8 = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                // A new NotificationPresenter is built per view. Its dispatcher owner and view
                // models are container-level instances, so presenters of different views share
                // them.
                var notificationPresenter_476_9 = new global::DeepL.Views.Notifications.NotificationPresenter(dispatcherSchedulerOwner_476_3, notificationsViewModel_476_7, currentTextsViewModel_476_8);
                // The same dispatcher owner object is passed to both the presenter and the view.
                return new global::DeepL.Views.Preferences.PreferencesView(iPreferencesViewModel_476_0, dispatcherSchedulerOwner_476_3, multiIEnumerable_615_3, notificationPresenter_476_9);
            }

            /// <summary>
            /// Resolves the assistant view context for a given view model through
            /// GetScopeInstanceAssistantViewContext_562_1. It is reached through the factory in
            /// CreateAssistantView_391_3.
            /// </summary>
            private global::DeepL.ViewModels.Assistant.IAssistantViewContext CreateIAssistantViewContext_537_3(global::DeepL.ViewModels.Assistant.IAssistantViewModel iAssistantViewModel_537_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_537_1, global::System.Collections.Generic.List<object> list_537_2)
            {
                return GetScopeInstanceAssistantViewContext_562_1(iAssistantViewModel_537_0);
            }

            /// <summary>
            /// Resolves the feature-introduction view model through
            /// GetScopeInstanceAssistantFeatureIntroductionViewModel_598_0, with no input from the
            /// caller.
            /// </summary>
            private global::DeepL.ViewModels.FeatureIntroduction.Assistant.IAssistantFeatureIntroductionViewModel CreateIAssistantFeatureIntroductionViewModel_558_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_558_0, global::System.Collections.Generic.List<object> list_558_1)
            {
                return GetScopeInstanceAssistantFeatureIntroductionViewModel_598_0();
            }

            /// <summary>
            /// Builds the MiniDeepLDisplay with a view-model factory keyed by a contextual popup
            /// request, a view factory and the container's assistant-view display. The scope is
            /// passed as the display's disposer, following the same order of checks and
            /// registration as the feature-introduction display.
            /// </summary>
            internal global::DeepL.Views.MiniDeepL.MiniDeepLDisplay CreateTransientScopeMiniDeepLDisplay_434_1(global::System.Collections.Generic.List<object> list_434_0)
            {
                var concurrentStack_434_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLDisplay\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    // Each popup request passed in yields a separately tracked view model
                    // resolution through CreateIMiniDeepLViewModel_560_3.
                    global::System.Func<global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest, global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel> createIMiniDeepLViewModel_533_0 = (global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest contextualPopupRequest_533_0) =>
                    {
                        var localList_560_2 = new global::System.Collections.Generic.List<object>();
                        var localConcurrentStack_560_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // The request travels unchanged into the create method together with
                            // this call's own tracking collections.
                            var createReturnValue_560_3 = CreateIMiniDeepLViewModel_560_3(contextualPopupRequest_533_0, localConcurrentStack_560_1, localList_560_2);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel\" instance anymore.");
                            }
                            _disposal_214_5.Push(localConcurrentStack_560_1);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(localList_560_2);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return createReturnValue_560_3;
                        }
                        catch (global::System.Exception exception)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localConcurrentStack_560_1, localList_560_2);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // The view factory takes a view model the caller already holds. Typically that
                    // is one from the factory above, but any IMiniDeepLViewModel is accepted.
                    global::System.Func<global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel, global::DeepL.Views.MiniDeepL.MiniDeepLView> createMiniDeepLView_534_0 = (global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_534_0) =>
                    {
                        var localList_561_2 = new global::System.Collections.Generic.List<object>();
                        var localConcurrentStack_561_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLView\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            var createReturnValue_561_3 = CreateMiniDeepLView_561_3(iMiniDeepLViewModel_534_0, localConcurrentStack_561_1, localList_561_2);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLView\" instance anymore.");
                            }
                            // As in every factory here, the local stack reaches the scope's stack
                            // and the list reaches the container only when creation and both
                            // disposal checks succeed.
                            _disposal_214_5.Push(localConcurrentStack_561_1);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(localList_561_2);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return createReturnValue_561_3;
                        }
                        catch (global::System.Exception exception)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localConcurrentStack_561_1, localList_561_2);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // Fetched from the container once per display build, so all views this display
                    // creates reach the same assistant-view display object.
                    var displayAssistantView_434_5 = Container_214_8.GetContainerInstanceDisplayAssistantView_78_0();
                    global::System.IDisposable disposeSelf_434_6 = this;
                    // Both factories capture this scope, so calls made after the scope is disposed
                    // throw ObjectDisposedException from their first check.
                    var miniDeepLDisplay_434_7 = new global::DeepL.Views.MiniDeepL.MiniDeepLDisplay(createIMiniDeepLViewModel_533_0, createMiniDeepLView_534_0, displayAssistantView_434_5, disposeSelf_434_6);
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.MiniDeepLDisplay\" instance anymore.");
                    }
                    // Reached only when the display exists and the scope is not disposed, so the
                    // stack is never registered for a display that was not returned.
                    _disposal_214_5.Push(concurrentStack_434_1);
                    return miniDeepLDisplay_434_7;
                }
                catch (global::System.Exception exception)
                {
                    // Only the outer stack is passed with a null list, matching the other display
                    // builders.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_434_1, null);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }

            /// <summary>
            /// Builds the OidcBrowserDisplay from an OIDC view factory, a view-model factory keyed
            /// by a string, and the container's logger. The scope is passed as the display's
            /// disposer, with the same guarded order as the other display builders.
            /// </summary>
            internal global::DeepL.Views.Oidc.Browser.OidcBrowserDisplay CreateTransientScopeOidcBrowserDisplay_462_1(global::System.Collections.Generic.List<object> list_462_0)
            {
                var concurrentStack_462_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_214_2)
                {
                    throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.OidcBrowserDisplay\" instance anymore.");
                }
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                    // Each view is created from a view model and the BrowserOptions that the OIDC
                    // client supplies at call time, so one display can open views for differing
                    // options.
                    global::System.Func<global::DeepL.ViewModels.Oidc.Browser.IOidcBrowserViewModel, global::IdentityModel.OidcClient.Browser.BrowserOptions, global::DeepL.Views.Oidc.Browser.OidcView> createOidcView_551_0 = (global::DeepL.ViewModels.Oidc.Browser.IOidcBrowserViewModel iOidcBrowserViewModel_551_0, global::IdentityModel.OidcClient.Browser.BrowserOptions browserOptions_551_1) =>
                    {
                        var localList_595_4 = new global::System.Collections.Generic.List<object>();
                        var localConcurrentStack_595_3 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.OidcView\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            // CreateOidcView_595_4 takes the options first and the view model
                            // second, the reverse of this lambda's parameters, so the arguments
                            // are swapped deliberately here.
                            var createReturnValue_595_4 = CreateOidcView_595_4(browserOptions_551_1, iOidcBrowserViewModel_551_0, localConcurrentStack_595_3, localList_595_4);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.OidcView\" instance anymore.");
                            }
                            _disposal_214_5.Push(localConcurrentStack_595_3);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(localList_595_4);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            return createReturnValue_595_4;
                        }
                        catch (global::System.Exception exception)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localConcurrentStack_595_3, localList_595_4);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // The string argument is passed unchanged to
                    // CreateIOidcBrowserViewModel_596_3, and each call gets its own stack and
                    // list.
                    global::System.Func<string, global::DeepL.ViewModels.Oidc.Browser.IOidcBrowserViewModel> createIOidcBrowserViewModel_552_0 = (string string_552_0) =>
                    {
                        var localList_596_2 = new global::System.Collections.Generic.List<object>();
                        var localConcurrentStack_596_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                        if (Disposed_214_2)
                        {
                            throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.Browser.IOidcBrowserViewModel\" instance anymore.");
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_214_6);
                            var createReturnValue_596_3 = CreateIOidcBrowserViewModel_596_3(string_552_0, localConcurrentStack_596_1, localList_596_2);
                            if (Disposed_214_2)
                            {
                                throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.Browser.IOidcBrowserViewModel\" instance anymore.");
                            }
                            _disposal_214_5.Push(localConcurrentStack_596_1);
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(localList_596_2);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }
                            // The view model is returned only after its collections are
                            // registered, so disposing the scope also reaches anything recorded
                            // during its creation.
                            return createReturnValue_596_3;
                        }
                        catch (global::System.Exception exception)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localConcurrentStack_596_1, localList_596_2);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                        }
                    };
                    // The logger is a container-level instance shared with everything else that
                    // asks the container for it.
                    var logger_462_5 = Container_214_8.GetContainerInstanceLogger_34_0();
                    global::System.IDisposable disposeSelf_462_6 = this;
                    // The constructor receives the view factory before the view-model factory. It
                    // gets the delegates themselves, so no view or view model exists until the
                    // display calls them.
                    var oidcBrowserDisplay_462_7 = new global::DeepL.Views.Oidc.Browser.OidcBrowserDisplay(createOidcView_551_0, createIOidcBrowserViewModel_552_0, logger_462_5, disposeSelf_462_6);
                    if (Disposed_214_2)
                    {
                        throw new global::System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.OidcBrowserDisplay\" instance anymore.");
                    }
                    // The outer stack joins the scope's disposal stack only after the final check
                    // confirms the scope is still alive.
                    _disposal_214_5.Push(concurrentStack_462_1);
                    return oidcBrowserDisplay_462_7;
                }
                catch (global::System.Exception exception)
                {
                    // A failure anywhere in the build, including the post-construction disposal
                    // check, ends here with the outer stack and a null list.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, concurrentStack_462_1, null);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_214_6);
                    // Paired with the decrement just above, so the count is back to its value
                    // before this build when the release call sees it.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_214_0, ref resolutionCounter_214_6, releaseDisposeAsync_214_7);
                }
            }
        }
    }
}
