/*
 * Builds the quick-translate replace view model, its onboarding variant, the nudge display,
 * shortcut-text and target-language objects, and a tracker, all inside one transient scope. Each
 * builder gets shared objects from scope accessors (GetScopeInstance…) or container accessors
 * (Container_214_8.GetContainerInstance…), constructs the rest inline and passes everything to a
 * constructor or initializer. Dependencies needed later are wrapped in Func or Lazy delegates, and
 * every such delegate runs the same guarded sequence: check Disposed_214_2, raise
 * resolutionCounter_214_6, call a Create method with a fresh stack and list, check disposal again,
 * push the stack onto _disposal_214_5, then append the list to the container's
 * transientScopeDisposal_1_23 under its lock. The finally block always lowers the counter and then
 * calls ReleaseDisposeAsync_0_21, so the disposed flag, counter, disposal stack and container list
 * are state shared by every resolution in the scope.
 */
namespace DeepL.DI
{
    partial class Container
    {
        partial class DIE_DefaultTransientScope
        {
            /// <summary>
            /// Assembles the replace view model from eleven arguments, in the order the constructor
            /// at the end expects. The stack and list parameters are not passed on: each of the two
            /// factory delegates below makes its own pair per call, so objects they create are
            /// tracked per call rather than with this build.
            /// </summary>
            private DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModel CreateQuickTranslateReplaceViewModel_888_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_888_0, System.Collections.Generic.List<object> list_888_1)
            {
                var miniDeepLLogger = GetScopeInstanceMiniDeepLLogger_910_0();
                var clipboardReaderWriter = Container_214_8.GetContainerInstanceClipboardReaderWriter_239_0();
                // A new NativeMethods is constructed here, so this paster has its own instance
                // rather than one fetched from the scope or container.
                global::DeepL.Utilities.Native.INativeMethods nativeMethods = new global::DeepL.Utilities.Native.NativeMethods();
                var currentUserFeatures = Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                var footerTextProvider = new global::DeepL.Models.Browser.FooterTextProvider();
                // The post-processor is built from the container's current-user features and a new
                // footer text provider, and is typed as the interface before it goes to the
                // paster.
                var textPostProcessor = ((global::DeepL.Models.Browser.ITextPostProcessor)new global::DeepL.Models.Browser.TextPostProcessor(currentUserFeatures, footerTextProvider));
                var logger = Container_214_8.GetContainerInstanceLogger_34_0();
                // The same clipboard object fills both of the first two TextPaster parameters. The
                // concrete paster is wrapped in TextPasterLoggingDecorator with the same logger,
                // so the view model receives the decorator, not the bare TextPaster.
                var textPaster = ((global::DeepL.Models.Browser.ITextPaster)new global::DeepL.Models.Browser.TextPasterLoggingDecorator(((global::DeepL.Models.Browser.ITextPaster)new global::DeepL.Models.Browser.TextPaster(clipboardReaderWriter, clipboardReaderWriter, nativeMethods, textPostProcessor, logger)), logger));
                // These four come from the scope accessors; the onboarding builder below calls two
                // of the same accessors (translation and the mini view model).
                var translationViewModel = GetScopeInstanceQuickTranslateTranslationViewModel_911_0();
                var targetLanguageViewModel = GetScopeInstanceQuickTranslateTargetLanguageViewModel_912_0();
                var pageViewModel = GetScopeInstanceQuickTranslateMiniDeepLPageViewModel_913_0();
                var miniDeepLViewModel = GetScopeInstanceMiniDeepLViewModel_914_0();
                var eventAggregator = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                var currentTextsViewModel = Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                // Nothing is resolved here; each call to this Func creates a new
                // ITextTransformationRequest for the given ShortcutText. Because the lambda
                // captures this scope, a call made after the scope is disposed throws
                // ObjectDisposedException instead of building anything.
                var textTransformationRequestFactory = new global::System.Func<global::DeepL.Models.Browser.ShortcutText, global::DeepL.Models.Browser.ITextTransformationRequest>(
                    (shortcutText_915_0) =>
                    {
                        // The list ends up in the container-wide transientScopeDisposal_1_23 and
                        // the stack in this scope's _disposal_214_5; both start empty for each
                        // call.
                        var list_915_0 = new System.Collections.Generic.List<object>();
                        var concurrentStack_915_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        // Checked before the counter is raised, so a call on a disposed scope does
                        // no work and leaves the counter untouched.
                        if (this.Disposed_214_2)
                        {
                            var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
                            throw exception;
                        }
                        try
                        {
                            // Counts this in-flight resolution; the finally block lowers it and
                            // hands it with the disposed flag to ReleaseDisposeAsync_0_21, so the
                            // two must stay paired.
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                            // The shortcut text comes first, then the per-call stack and list that
                            // the Create method receives for the objects it builds.
                            var returnValue_915_1 = this.CreateITextTransformationRequest_886_3(shortcutText_915_0, concurrentStack_915_0, list_915_0);

                            // A second check catches disposal that happened while Create ran.
                            // Throwing here goes to the catch block, which passes the filled stack
                            // and list to DisposeExceptionHandlingSyncOnly_0_19 instead of
                            // registering them with the scope.
                            if (this.Disposed_214_2)
                            {
                                var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.ITextTransformationRequest\" instance anymore.");
                                throw exception;
                            }

                            // The whole stack is pushed as one entry, so _disposal_214_5 holds one
                            // stack per resolution rather than the individual objects.
                            this._disposal_214_5.Push(concurrentStack_915_0);

                            // List<object> is not safe for concurrent writes, and any delegate in
                            // any scope may append at the same time, so the AddRange is bracketed
                            // by Wait and a Release in finally; an exception inside AddRange still
                            // releases the lock.
                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_915_0);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }

                            return returnValue_915_1;
                        }
                        catch (global::System.Exception exceptionCaught_925_0)
                        {
                            // Whatever DisposeExceptionHandlingSyncOnly_0_19 returns is what the
                            // caller sees thrown; it receives this scope plus the stack and list
                            // from this attempt.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( /* pass this Resolver.*/this, exceptionCaught_925_0, concurrentStack_915_0, list_915_0);
                        }
                        finally
                        {
                            // Runs on success and on every exception, including the post-Create
                            // disposal throw, so the counter returns to its earlier value either
                            // way before ReleaseDisposeAsync_0_21 is called.
                            System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                        }
                    }
                );
                // Factory taking (Int32, IntPtr, String); each call builds a new
                // QuickTranslateShortcutText under the same disposal guard as the request factory
                // above.
                var quickTranslateShortcutTextFactory = new global::System.Func<global::System.Int32, global::System.IntPtr, global::System.String, global::DeepL.Models.Browser.QuickTranslateShortcutText>(
                    (int32_916_0, intPtr_916_1, string_916_2) =>
                    {
                        var list_916_0 = new global::System.Collections.Generic.List<object>();
                        var concurrentStack_916_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        if (this.Disposed_214_2)
                        {
                            var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.QuickTranslateShortcutText\" instance anymore.");
                            throw exception;
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                            // Arguments are reordered: the string goes first to the Create method.
                            // For a call (5, handle, "abc") the Create method receives ("abc", 5,
                            // handle), the same order CreateQuickWriteShortcutText_893_5 below
                            // takes before it restores (5, handle, "abc") for its constructor.
                            var returnValue_916_1 = this.CreateQuickTranslateShortcutText_887_5(string_916_2, int32_916_0, intPtr_916_1, concurrentStack_916_0, list_916_0);

                            if (this.Disposed_214_2)
                            {
                                var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.QuickTranslateShortcutText\" instance anymore.");
                                throw exception;
                            }

                            // Registration happens only after both disposal checks passed, so a
                            // failed call leaves nothing on _disposal_214_5.
                            this._disposal_214_5.Push(concurrentStack_916_0);

                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_916_0);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }

                            return returnValue_916_1;
                        }
                        catch (global::System.Exception exceptionCaught_931_0)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( /* pass this Resolver.*/this, exceptionCaught_931_0, concurrentStack_916_0, list_916_0);
                        }
                        finally
                        {
                            System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                        }
                    }
                );
                // Taken from the scope, like the onboarding builder below, which asks for the same
                // tracker factory.
                var trackerFactory = GetScopeInstanceQuickTranslateTrackerFactory_917_0();

                // Positional arguments: reordering any of the eleven variables here changes which
                // dependency each constructor parameter gets.
                return new DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.QuickTranslateReplaceViewModel(miniDeepLLogger, textPaster, translationViewModel, targetLanguageViewModel, pageViewModel, miniDeepLViewModel, eventAggregator, currentTextsViewModel, textTransformationRequestFactory, quickTranslateShortcutTextFactory, trackerFactory);
            }

            /// <summary>
            /// The onboarding variant needs four of the replace view model's dependencies and no
            /// factories, so it has no disposal bookkeeping of its own and ignores its stack and
            /// list parameters.
            /// </summary>
            private DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.OnboardingQuickTranslateReplaceViewModel CreateOnboardingQuickTranslateReplaceViewModel_889_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_889_0, System.Collections.Generic.List<object> list_889_1)
            {
                var trackerFactory = GetScopeInstanceQuickTranslateTrackerFactory_917_0();
                var miniDeepLViewModel = GetScopeInstanceMiniDeepLViewModel_914_0();
                var eventAggregator = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                var translationViewModel = GetScopeInstanceQuickTranslateTranslationViewModel_911_0();

                return new DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace.OnboardingQuickTranslateReplaceViewModel(trackerFactory, miniDeepLViewModel, eventAggregator, translationViewModel);
            }

            /// <summary>
            /// Unlike the private builders, this one makes its own stack and only receives a list
            /// from the caller. It guards its own construction the same way the factory delegates
            /// do, and keeps the counter raised until the display exists.
            /// </summary>
            internal DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeDisplay CreateTransientScopeQuickTranslateNudgeDisplay_890_1(global::System.Collections.Generic.List<object> list_890_0)
            {
                // Collects disposables for the display itself; it is pushed onto _disposal_214_5
                // only after construction succeeds.
                var concurrentStack_890_0 = new System.Collections.Concurrent.ConcurrentStack<object>();

                // Fails fast on a disposed scope before the counter is touched.
                if (this.Disposed_214_2)
                {
                    var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeDisplay\" instance anymore.");
                    throw exception;
                }
                try
                {
                    // Held for the whole build of both factories and the display, and lowered in
                    // the outer finally.
                    global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                    // Parameterless factory; every invocation builds a new nudge view model
                    // through CreateIQuickTranslateNudgeViewModel_923_2, with its own stack and
                    // list registered as in the replace builder's factories.
                    var nudgeViewModelFactory = new global::System.Func<DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.IQuickTranslateNudgeViewModel>(
                        () =>
                        {
                            var list_890_1 = new System.Collections.Generic.List<object>();
                            var concurrentStack_890_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                            if (this.Disposed_214_2)
                            {
                                var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.IQuickTranslateNudgeViewModel\" instance anymore.");
                                throw exception;
                            }
                            try
                            {
                                global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                                // Only the per-call stack and list go in; the view model takes no
                                // caller arguments.
                                var returnValue_890_2 = this.CreateIQuickTranslateNudgeViewModel_923_2(concurrentStack_890_1, list_890_1);

                                if (this.Disposed_214_2)
                                {
                                    var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.IQuickTranslateNudgeViewModel\" instance anymore.");
                                    throw exception;
                                }

                                this._disposal_214_5.Push(concurrentStack_890_1);

                                Container_214_8.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    Container_214_8.transientScopeDisposal_1_23.AddRange(list_890_1);
                                }
                                finally
                                {
                                    Container_214_8.transientScopeDisposalLock_1_24.Release();
                                }

                                return returnValue_890_2;
                            }
                            catch (global::System.Exception exceptionCaught_895_1)
                            {
                                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( /* pass this Resolver.*/this, exceptionCaught_895_1, concurrentStack_890_1, list_890_1);
                            }
                            finally
                            {
                                // This inner finally pairs with the inner Increment, independent
                                // of the outer method's counter handling.
                                System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                            }
                        }
                    );
                    // Factory taking a view model and a WPF Window; each call builds a new
                    // QuickTranslateNudgeView through CreateQuickTranslateNudgeView_924_4, keeping
                    // the argument order (view model, window).
                    var nudgeViewFactory = new global::System.Func<DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge.IQuickTranslateNudgeViewModel, global::System.Windows.Window, global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeView>(
                        (iQuickTranslateNudgeViewModel_919_0, window_919_1) =>
                        {
                            var list_919_0 = new global::System.Collections.Generic.List<object>();
                            var concurrentStack_919_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                            if (this.Disposed_214_2)
                            {
                                var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeView\" instance anymore.");
                                throw exception;
                            }
                            try
                            {
                                global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                                // The two caller arguments are passed ahead of the per-call stack
                                // and list.
                                var returnValue_919_1 = this.CreateQuickTranslateNudgeView_924_4(iQuickTranslateNudgeViewModel_919_0, window_919_1, concurrentStack_919_0, list_919_0);

                                if (this.Disposed_214_2)
                                {
                                    var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeView\" instance anymore.");
                                    throw exception;
                                }

                                // As with the other factories, this call's stack is registered
                                // only after the second disposal check passes.
                                this._disposal_214_5.Push(concurrentStack_919_0);

                                Container_214_8.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    Container_214_8.transientScopeDisposal_1_23.AddRange(list_919_0);
                                }
                                finally
                                {
                                    Container_214_8.transientScopeDisposalLock_1_24.Release();
                                }

                                return returnValue_919_1;
                            }
                            catch (global::System.Exception exceptionCaught_929_0)
                            {
                                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( /* pass this Resolver.*/this, exceptionCaught_929_0, concurrentStack_919_0, list_919_0);
                            }
                            finally
                            {
                                System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                                MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                            }
                        }
                    );
                    // The display receives this scope as an IDisposable, the same object whose
                    // Disposed_214_2 flag the two factories check on every call.
                    var scopeDisposable = ((global::System.IDisposable)this);
                    // The display gets factories rather than instances, so view model and view are
                    // created only when it invokes them, each call under the scope's disposal
                    // guard.
                    var nudgeDisplay = new DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeDisplay(nudgeViewModelFactory, nudgeViewFactory, scopeDisposable);

                    // Disposal during construction is caught here; the throw routes the method's
                    // own stack to the catch block instead of registering it.
                    if (this.Disposed_214_2)
                    {
                        var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeDisplay\" instance anymore.");
                        throw exception;
                    }

                    // Only this method's own stack is registered; the caller's list_890_0 is
                    // neither filled nor added to the container list here.
                    this._disposal_214_5.Push(concurrentStack_890_0);

                    return nudgeDisplay;
                }
                catch (global::System.Exception exceptionCaught_930_0)
                {
                    // The list argument is null because this method did not create one; only its
                    // own stack goes to DisposeExceptionHandlingSyncOnly_0_19.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( /* pass this Resolver.*/this, exceptionCaught_930_0, concurrentStack_890_0, /* no parameter created, so null */ null);
                }
                finally
                {
                    // Lowers the counter raised for the display build on both success and failure,
                    // before ReleaseDisposeAsync_0_21 is given the flag and counter.
                    System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                }
            }

            /// <summary>
            /// Takes (string, int, IntPtr) and passes them to the constructor as (int, IntPtr,
            /// string). For ("abc", 5, handle) the object is built with (5, handle, "abc"). The
            /// stack and list are not used.
            /// </summary>
            private DeepL.Models.Browser.QuickWriteShortcutText CreateQuickWriteShortcutText_893_5(global::System.String string_893_0, global::System.Int32 int32_893_1, global::System.IntPtr intPtr_893_2, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_893_3, global::System.Collections.Generic.List<object> list_893_4)
            {
                return new DeepL.Models.Browser.QuickWriteShortcutText(int32_893_1, intPtr_893_2, string_893_0);
            }

            /// <summary>
            /// Passes the culture view model and the flag straight to TargetLanguageViewModel,
            /// returned as ITargetLanguageViewModel; nothing is tracked for disposal.
            /// </summary>
            private DeepL.ViewModels.Localization.ITargetLanguageViewModel CreateITargetLanguageViewModel_896_4(DeepL.ViewModels.Localization.CultureViewModel cultureViewModel_896_0, global::System.Boolean boolean_896_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_896_2, global::System.Collections.Generic.List<object> list_896_3)
            {
                return new DeepL.ViewModels.Localization.TargetLanguageViewModel(cultureViewModel_896_0, boolean_896_1);
            }

            /// <summary>
            /// Builds the tracker with an object initializer. Its three providers are Lazy
            /// wrappers, so none is created when the tracker is built; each is resolved on its
            /// first Value access.
            /// </summary>
            private DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker CreateQuickTranslateTracker_908_2(global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_908_0, System.Collections.Generic.List<object> list_908_1)
            {
                var logger = Container_214_8.GetContainerInstanceLogger_34_0();
                var eventAggregator = Container_214_8.GetContainerInstanceEventAggregator_61_0();
                // With this Lazy constructor the default mode is ExecutionAndPublication: the
                // factory runs at most once and its result is shared. An exception is cached too,
                // so an ObjectDisposedException from the first Value is thrown again on every
                // later access.
                var targetLanguageProvider = new System.Lazy<DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.IQuickTranslateTargetLanguageProvider>(
                    /* To ensure that the instance is bound to this scope, it is created as a local func.*/
                    () =>
                    {
                        var list_908_2 = new System.Collections.Generic.List<object>();
                        var concurrentStack_908_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        // This check runs at first Value access, not when the tracker is built. A
                        // tracker made before disposal whose provider is first read afterwards
                        // gets ObjectDisposedException.
                        if (this.Disposed_214_2)
                        {
                            var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.IQuickTranslateTargetLanguageProvider\" instance anymore.");
                            throw exception;
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                            var returnValue_908_3 = this.CreateIQuickTranslateTargetLanguageProvider_934_2(concurrentStack_908_2, list_908_2);

                            if (this.Disposed_214_2)
                            {
                                var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage.IQuickTranslateTargetLanguageProvider\" instance anymore.");
                                throw exception;
                            }

                            // The resolved provider's stack joins the scope's disposal stack only
                            // once, because the Lazy runs this factory only once.
                            this._disposal_214_5.Push(concurrentStack_908_2);

                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_908_2);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }

                            return returnValue_908_3;
                        }
                        catch (global::System.Exception exceptionCaught_932_1)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( /* pass this Resolver.*/this, exceptionCaught_932_1, concurrentStack_908_2, list_908_2);
                        }
                        finally
                        {
                            System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                        }
                    });
                // Same one-time, scope-guarded resolution, for the request provider through
                // CreateIQuickTranslateRequestProvider_935_2.
                var requestProvider = new global::System.Lazy<DeepL.ViewModels.MiniDeepL.QuickTranslate.IQuickTranslateRequestProvider>(
                    /* To ensure that the instance is bound to this scope, it is created as a local func.*/
                    () =>
                    {
                        var list_908_3 = new global::System.Collections.Generic.List<object>();
                        var concurrentStack_908_3 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        if (this.Disposed_214_2)
                        {
                            var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.IQuickTranslateRequestProvider\" instance anymore.");
                            throw exception;
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                            var returnValue_908_4 = this.CreateIQuickTranslateRequestProvider_935_2(concurrentStack_908_3, list_908_3);

                            if (this.Disposed_214_2)
                            {
                                var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.IQuickTranslateRequestProvider\" instance anymore.");
                                throw exception;
                            }

                            // The provider's stack is pushed only after the post-creation disposal
                            // check succeeds.
                            this._disposal_214_5.Push(concurrentStack_908_3);

                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_908_3);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }

                            return returnValue_908_4;
                        }
                        catch (global::System.Exception exceptionCaught_933_1)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( /* pass this Resolver.*/this, exceptionCaught_933_1, concurrentStack_908_3, list_908_3);
                        }
                        finally
                        {
                            System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                        }
                    });
                // Same pattern for the translation provider through
                // CreateIQuickTranslateTranslationProvider_936_2.
                var translationProvider = new System.Lazy<DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.IQuickTranslateTranslationProvider>(
                    /* To ensure that the instance is bound to this scope, it is created as a local func.*/
                    () =>
                    {
                        var list_908_4 = new System.Collections.Generic.List<object>();
                        var concurrentStack_908_4 = new global::System.Collections.Concurrent.ConcurrentStack<object>();

                        if (this.Disposed_214_2)
                        {
                            var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.IQuickTranslateTranslationProvider\" instance anymore.");
                            throw exception;
                        }
                        try
                        {
                            global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_214_6);
                            var returnValue_908_5 = this.CreateIQuickTranslateTranslationProvider_936_2(concurrentStack_908_4, list_908_4);

                            if (this.Disposed_214_2)
                            {
                                var exception = new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation.IQuickTranslateTranslationProvider\" instance anymore.");
                                throw exception;
                            }

                            // Registered like the other two providers: the stack goes to the scope
                            // and the list to the container-wide list under its lock.
                            this._disposal_214_5.Push(concurrentStack_908_4);

                            Container_214_8.transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                Container_214_8.transientScopeDisposal_1_23.AddRange(list_908_4);
                            }
                            finally
                            {
                                Container_214_8.transientScopeDisposalLock_1_24.Release();
                            }

                            return returnValue_908_5;
                        }
                        catch (global::System.Exception exceptionCaught_934_1)
                        {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19( /* pass this Resolver.*/this, exceptionCaught_934_1, concurrentStack_908_4, list_908_4);
                        }
                        finally
                        {
                            System.Threading.Interlocked.Decrement(ref this.resolutionCounter_214_6);
                            MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                        }
                    });
                // Taken from the container, like the logger and event aggregator above.
                var featureUsageHistory = Container_214_8.GetContainerInstanceFeatureUsageHistory_68_0();
                // The parameterless constructor runs first, then the six properties are assigned
                // in the order listed, so the constructor sees none of them set.
                return new DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker()
                {
                    Logger = logger,
                    EventPublisher = eventAggregator,
                    QuickTranslateTargetLanguageProvider = targetLanguageProvider,
                    QuickTranslateRequestProvider = requestProvider,
                    QuickTranslateTranslationProvider = translationProvider,
                    FeatureUsageHistory = featureUsageHistory,
                };
            }
        }
    }
}
