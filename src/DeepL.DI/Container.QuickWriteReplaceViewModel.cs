/*
 * Builds three objects for the transient scope on first request and caches each in a scope field,
 * so later calls in the same scope return the same object. Each getter uses the same pattern: an
 * unlocked check of the cache field, a second check under a per-field lock, a disposed check
 * before and after construction, and a resolution counter raised for the duration of the work. The
 * getters take instances from the parent container through Container_214_8, take scope instances
 * from other GetScopeInstance methods, and create some helpers with new each time. Factory
 * delegates handed to the constructed objects repeat the disposed checks and disposal registration
 * on every call. Disposal tracking is per call: a local stack goes onto _disposal_214_5 and a
 * local list goes into the container's shared transientScopeDisposal_1_23 under
 * transientScopeDisposalLock_1_24.
 */
using global::System.Collections;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::MrMeeseeks.DIE;
using global::MrMeeseeks.DIE.Configuration.Attributes;
using global::System.Diagnostics;
using global::System.Diagnostics.CodeAnalysis;
using global::DeepL.DI;

#nullable disable
namespace DeepL.DI
{
    internal sealed partial class Container
    {
        private sealed partial class DIE_DefaultTransientScope
        {
            /// <summary>
            /// Returns the scope's single QuickWriteReplaceViewModel and builds it on the first
            /// call. The argument only matters on that first call: a later call with a different
            /// IMiniDeepLViewModel still gets the object built for the first one, because the cache
            /// check runs before the argument is used.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.QuickWrite.Replace.QuickWriteReplaceViewModel GetScopeInstanceQuickWriteReplaceViewModel_846_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_846_0)
            {
                // Every resolution gets its own list and stack; on success they are handed to the
                // scope and container for later disposal, and on failure to
                // DisposeExceptionHandlingSyncOnly_0_19.
                List<object> disposableObjects_214_4 = new List<object>();
                ConcurrentStack<object> disposalStackFromDisposableObjects_214_3 = new ConcurrentStack<object>();
                // Unlocked path: once the field is set, callers return here without touching the
                // lock.
                if(this._scopeInstanceFieldQuickWriteReplaceViewModel_214_83 is not null)
                {
                    return this._scopeInstanceFieldQuickWriteReplaceViewModel_214_83;
                }
                // The lock is copied into a local because the field is set to null after a
                // successful build. The Release in the finally must target the object that was
                // waited on, and the null-conditional calls skip locking once the field is already
                // null.
                var scopeInstanceLock_214_84 = _scopeInstanceLock_214_84;
                scopeInstanceLock_214_84?.Wait();
                try
                {
                    // Second check under the lock: a caller that waited while another thread built
                    // the object returns that object here instead of building a second one.
                    if(this._scopeInstanceFieldQuickWriteReplaceViewModel_214_83 is not null)
                    {
                        return this._scopeInstanceFieldQuickWriteReplaceViewModel_214_83;
                    }
                    // Checked only after the cache checks, so a cached object is still returned
                    // after disposal. Only a new construction is refused.
                    if(Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickWrite.Replace.QuickWriteReplaceViewModel" + "\" instance anymore.");
                    }
                    try
                    {
                        // The counter is raised before any dependency is resolved and lowered in
                        // the finally, so it returns to its starting value whether construction
                        // succeeds or throws.
                        Interlocked.Increment(ref this.resolutionCounter_214_6);
                        // Scope-level logger, obtained with the same IMiniDeepLViewModel that this
                        // method was called with.
                        global::DeepL.ViewModels.MiniDeepL.MiniDeepLLogger iMiniDeepLLogger_846_2 = GetScopeInstanceMiniDeepLLogger_861_1(iMiniDeepLViewModel_846_0);
                        // One container-level clipboard object is passed to TextPaster twice,
                        // filling two separate constructor parameters.
                        global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter iClipboardWriter_846_3 = this.Container_214_8.GetContainerInstanceClipboardReaderWriter_239_0();
                        // NativeMethods, FooterTextProvider and TextPostProcessor are created with
                        // new on each build, so they are not shared with other resolutions.
                        // TextPostProcessor receives the container's CurrentUserFeatures and this
                        // build's FooterTextProvider.
                        global::DeepL.Utilities.Native.INativeMethods iNativeMethods_846_4 = new global::DeepL.Utilities.Native.NativeMethods();
                        global::DeepL.Models.Oidc.CurrentUserFeatures iCurrentUserFeatures_846_9 = this.Container_214_8.GetContainerInstanceCurrentUserFeatures_64_0();
                        global::DeepL.Models.Browser.IFooterTextProvider iFooterTextProvider_846_8 = new global::DeepL.Models.Browser.FooterTextProvider();
                        global::DeepL.Models.Browser.ITextPostProcessor iTextPostProcessor_846_7 = new global::DeepL.Models.Browser.TextPostProcessor(iCurrentUserFeatures_846_9, iFooterTextProvider_846_8);
                        global::DeepL.Utilities.Logging.Logger logger_253_1 = this.Container_214_8.GetContainerInstanceLogger_34_0();
                        // The consumer gets the decorator, which wraps the inner TextPaster. Both
                        // objects receive the same container logger instance.
                        global::DeepL.Models.Browser.ITextPaster iTextPaster_846_6 = new global::DeepL.Models.Browser.TextPasterLoggingDecorator(new global::DeepL.Models.Browser.TextPaster(iClipboardWriter_846_3, iClipboardWriter_846_3, iNativeMethods_846_4, iTextPostProcessor_846_7, logger_253_1), logger_253_1);
                        global::DeepL.Utilities.Events.EventAggregator iEventPublisher_846_5 = this.Container_214_8.GetContainerInstanceEventAggregator_61_0();
                        global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel iCurrentTextsViewModel_846_10 = this.Container_214_8.GetContainerInstanceCurrentTextsViewModel_40_0();
                        // Obtained through GetScopeInstanceRewriteService_842_1 with the same
                        // view-model argument that EditInDeepLCommandViewModel's getter passes.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService iObservableRewriteResult_846_11 = GetScopeInstanceRewriteService_842_1(iMiniDeepLViewModel_846_0);
                        // The delegate captures this, so its disposed check runs each time the
                        // delegate is invoked, not when it is created. Its parameter order differs
                        // from the Create call below. For example, a call (3, handle, "abc")
                        // reaches CreateQuickWriteShortcutText_893_5 as ("abc", 3, handle).
                        System.Func<int, nint, string, global::DeepL.Models.Browser.QuickWriteShortcutText> func_846_15 = (int32_878_0, intPtr_878_1, str_878_2)=>
                        {
                            List<object> disposableObjects_214_9 = new List<object>();
                            ConcurrentStack<object> disposalStackFromDisposableObjects_214_8 = new ConcurrentStack<object>();
                            // Each invocation repeats the resolution bookkeeping with fresh
                            // locals, so calls are tracked independently of each other and of the
                            // enclosing build.
                            if(Disposed_214_2)
                            {
                                throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.Models.Browser.QuickWriteShortcutText" + "\" instance anymore.");
                            }
                            try
                            {
                                Interlocked.Increment(ref resolutionCounter_214_6);
                                // Receives this call's own stack and list, so whatever it records
                                // there is registered only if this call succeeds.
                                global::DeepL.Models.Browser.QuickWriteShortcutText retVal_878_4 = this.CreateQuickWriteShortcutText_893_5(str_878_2, int32_878_0, intPtr_878_1, disposalStackFromDisposableObjects_214_8, disposableObjects_214_9);
                                // A second disposed check, after the object is built, keeps an
                                // object created during a concurrent disposal from being returned.
                                // The throw goes to the catch, which hands this call's stack and
                                // list to DisposeExceptionHandlingSyncOnly_0_19.
                                if(Disposed_214_2)
                                {
                                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.Models.Browser.QuickWriteShortcutText" + "\" instance anymore.");
                                }
                                // Registration order is fixed: the stack goes onto _disposal_214_5
                                // first, then the list is appended to the container-wide list.
                                // Both happen before the result is returned.
                                this._disposal_214_5.Push(disposalStackFromDisposableObjects_214_8);
                                // The container's list is shared by all scopes, so appends are
                                // serialised through transientScopeDisposalLock_1_24. The lock is
                                // released in the finally, so an exception from AddRange does not
                                // leave it held.
                                this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.Container_214_8.transientScopeDisposal_1_23.AddRange(disposableObjects_214_9);
                                }
                                finally
                                {
                                    this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                                }
                                // The finally below still runs after this return, so the counter
                                // is lowered on the success path too.
                                return retVal_878_4;
                            }
                            catch(System.Exception exception)
                            {
                                // The thrown exception is the one that
                                // DisposeExceptionHandlingSyncOnly_0_19 returns, which may not be
                                // the original exception.
                                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStackFromDisposableObjects_214_8, disposableObjects_214_9);
                            }
                            finally
                            {
                                // After each decrement, ReleaseDisposeAsync_0_21 receives the
                                // disposed field and the counter by reference, together with
                                // releaseDisposeAsync_214_7.
                                Interlocked.Decrement(ref resolutionCounter_214_6);
                                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                            }
                        };
                        // Same bookkeeping as the shortcut-text factory, with its own locals. It
                        // delegates to CreateITextTransformationRequest_886_3, which the edit-in
                        // command's factory also uses.
                        System.Func<global::DeepL.Models.Browser.ShortcutText, global::DeepL.Models.Browser.ITextTransformationRequest> func_846_12 = (global::DeepL.Models.Browser.ShortcutText shortcutText_879_0)=>
                        {
                            List<object> disposableObjects_214_10 = new List<object>();
                            ConcurrentStack<object> disposalStackFromDisposableObjects_214_9 = new ConcurrentStack<object>();
                            if(Disposed_214_2)
                            {
                                throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.Models.Browser.ITextTransformationRequest" + "\" instance anymore.");
                            }
                            try
                            {
                                Interlocked.Increment(ref resolutionCounter_214_6);
                                // The ShortcutText argument is passed through unchanged, followed
                                // by this call's disposal stack and list.
                                global::DeepL.Models.Browser.ITextTransformationRequest retVal_879_4 = this.CreateITextTransformationRequest_886_3(shortcutText_879_0, disposalStackFromDisposableObjects_214_9, disposableObjects_214_10);
                                if(Disposed_214_2)
                                {
                                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.Models.Browser.ITextTransformationRequest" + "\" instance anymore.");
                                }
                                this._disposal_214_5.Push(disposalStackFromDisposableObjects_214_9);
                                this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.Container_214_8.transientScopeDisposal_1_23.AddRange(disposableObjects_214_10);
                                }
                                finally
                                {
                                    this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                                }
                                return retVal_879_4;
                            }
                            catch(System.Exception exception)
                            {
                                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStackFromDisposableObjects_214_9, disposableObjects_214_10);
                            }
                            finally
                            {
                                Interlocked.Decrement(ref resolutionCounter_214_6);
                                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                            }
                        };
                        // Container-level objects; the statistic sender getter also receives the
                        // IMiniDeepLViewModel.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender iQuickWriteStatisticSender_846_14 = this.Container_214_8.GetContainerInstanceQuickWriteStatisticSender_849_1(iMiniDeepLViewModel_846_0);
                        global::DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory iFeatureUsageHistory_846_16 = this.Container_214_8.GetContainerInstanceFeatureUsageHistory_68_0();
                        // The two delegates are passed by reference, not invoked here, so none of
                        // their checks run during this build.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Replace.QuickWriteReplaceViewModel quickWriteReplaceViewModel_846_0 = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.Replace.QuickWriteReplaceViewModel(iMiniDeepLLogger_846_2, iTextPaster_846_6, iEventPublisher_846_5, iCurrentTextsViewModel_846_10, iMiniDeepLViewModel_846_0, iObservableRewriteResult_846_11, func_846_15, func_846_12, iQuickWriteStatisticSender_846_14, iFeatureUsageHistory_846_16);
                        // Post-construction disposed check for the view model itself. Throwing
                        // here leaves the cache field null and sends the local stack and list to
                        // the catch below.
                        if(Disposed_214_2)
                        {
                            throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickWrite.Replace.QuickWriteReplaceViewModel" + "\" instance anymore.");
                        }
                        // Registration happens before the cache field is assigned. If registration
                        // throws, nothing is cached and a later call tries the build again.
                        this._disposal_214_5.Push(disposalStackFromDisposableObjects_214_3);
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            this.Container_214_8.transientScopeDisposal_1_23.AddRange(disposableObjects_214_4);
                        }
                        finally
                        {
                            this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // The field is written only after a successful build and registration.
                        // Because that happens while the lock is held, a waiting caller always
                        // sees either null or a finished object.
                        this._scopeInstanceFieldQuickWriteReplaceViewModel_214_83 = quickWriteReplaceViewModel_846_0;
                    }
                    catch(System.Exception exception)
                    {
                        // Any failure from dependency resolution, construction, the disposed
                        // checks or registration ends here with this build's stack and list.
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStackFromDisposableObjects_214_3, disposableObjects_214_4);
                    }
                    finally
                    {
                        // Runs after the catch, so the counter is lowered even when the exception
                        // is rethrown.
                        Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    // Releases the lock captured in the local, including when the double-checked
                    // return above exits from inside the try.
                    scopeInstanceLock_214_84?.Release();
                }
                // Reached only after a successful build, since an exception skips this line. Later
                // calls then find the field null and skip Wait and Release entirely.
                _scopeInstanceLock_214_84 = null;
                // Reads the field that was just assigned, so both this caller and later callers
                // get the same object.
                return this._scopeInstanceFieldQuickWriteReplaceViewModel_214_83;
            }
            /// <summary>
            /// Returns the scope's single EditInDeepLCommandViewModel; the same caching, locking,
            /// counter and disposed-check steps apply, with a separate lock field and cache field.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb.EditInDeepLCommandViewModel GetScopeInstanceEditInDeepLCommandViewModel_847_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_847_0)
            {
                List<object> disposableObjects_214_4 = new List<object>();
                ConcurrentStack<object> disposalStackFromDisposableObjects_214_3 = new ConcurrentStack<object>();
                if(this._scopeInstanceFieldEditInDeepLCommandViewModel_214_85 is not null)
                {
                    return this._scopeInstanceFieldEditInDeepLCommandViewModel_214_85;
                }
                var scopeInstanceLock_214_86 = _scopeInstanceLock_214_86;
                scopeInstanceLock_214_86?.Wait();
                try
                {
                    if(this._scopeInstanceFieldEditInDeepLCommandViewModel_214_85 is not null)
                    {
                        return this._scopeInstanceFieldEditInDeepLCommandViewModel_214_85;
                    }
                    if(Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb.EditInDeepLCommandViewModel" + "\" instance anymore.");
                    }
                    try
                    {
                        Interlocked.Increment(ref this.resolutionCounter_214_6);
                        // Both this getter and the QuickWriteReplaceViewModel getter request the
                        // rewrite service from GetScopeInstanceRewriteService_842_1 with their
                        // view-model argument.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite.RewriteService iObservableRewriteResult_847_2 = GetScopeInstanceRewriteService_842_1(iMiniDeepLViewModel_847_0);
                        global::DeepL.ViewModels.Write.WriteViewModel iWriteViewModel_847_3 = this.Container_214_8.GetContainerInstanceWriteViewModel_70_0();
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic.QuickWriteStatisticSender iQuickWriteStatisticSender_847_4 = this.Container_214_8.GetContainerInstanceQuickWriteStatisticSender_849_1(iMiniDeepLViewModel_847_0);
                        // The delegate type matches the quick-write factory, but the result type
                        // is QuickTranslateShortcutText. The call below reorders the arguments to
                        // (string, int, nint) in the same way.
                        System.Func<int, nint, string, global::DeepL.Models.Browser.QuickTranslateShortcutText> func_847_10 = (int32_880_0, intPtr_880_1, str_880_2)=>
                        {
                            List<object> disposableObjects_214_9 = new List<object>();
                            ConcurrentStack<object> disposalStackFromDisposableObjects_214_8 = new ConcurrentStack<object>();
                            if(Disposed_214_2)
                            {
                                throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.Models.Browser.QuickTranslateShortcutText" + "\" instance anymore.");
                            }
                            try
                            {
                                Interlocked.Increment(ref resolutionCounter_214_6);
                                // Builds the shortcut text through
                                // CreateQuickTranslateShortcutText_887_5 rather than the
                                // quick-write variant. The disposal handling around it is the
                                // same.
                                global::DeepL.Models.Browser.QuickTranslateShortcutText retVal_880_4 = this.CreateQuickTranslateShortcutText_887_5(str_880_2, int32_880_0, intPtr_880_1, disposalStackFromDisposableObjects_214_8, disposableObjects_214_9);
                                if(Disposed_214_2)
                                {
                                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.Models.Browser.QuickTranslateShortcutText" + "\" instance anymore.");
                                }
                                this._disposal_214_5.Push(disposalStackFromDisposableObjects_214_8);
                                this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.Container_214_8.transientScopeDisposal_1_23.AddRange(disposableObjects_214_9);
                                }
                                finally
                                {
                                    this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                                }
                                return retVal_880_4;
                            }
                            catch(System.Exception exception)
                            {
                                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStackFromDisposableObjects_214_8, disposableObjects_214_9);
                            }
                            finally
                            {
                                Interlocked.Decrement(ref resolutionCounter_214_6);
                                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                            }
                        };
                        // Same delegate type and the same CreateITextTransformationRequest_886_3
                        // call as func_846_12, but it is a separate delegate instance with its own
                        // disposal locals.
                        System.Func<global::DeepL.Models.Browser.ShortcutText, global::DeepL.Models.Browser.ITextTransformationRequest> func_847_11 = (global::DeepL.Models.Browser.ShortcutText shortcutText_881_0)=>
                        {
                            List<object> disposableObjects_214_10 = new List<object>();
                            ConcurrentStack<object> disposalStackFromDisposableObjects_214_9 = new ConcurrentStack<object>();
                            if(Disposed_214_2)
                            {
                                throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.Models.Browser.ITextTransformationRequest" + "\" instance anymore.");
                            }
                            try
                            {
                                Interlocked.Increment(ref resolutionCounter_214_6);
                                global::DeepL.Models.Browser.ITextTransformationRequest retVal_881_4 = this.CreateITextTransformationRequest_886_3(shortcutText_881_0, disposalStackFromDisposableObjects_214_9, disposableObjects_214_10);
                                if(Disposed_214_2)
                                {
                                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.Models.Browser.ITextTransformationRequest" + "\" instance anymore.");
                                }
                                this._disposal_214_5.Push(disposalStackFromDisposableObjects_214_9);
                                this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.Container_214_8.transientScopeDisposal_1_23.AddRange(disposableObjects_214_10);
                                }
                                finally
                                {
                                    this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                                }
                                return retVal_881_4;
                            }
                            catch(System.Exception exception)
                            {
                                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStackFromDisposableObjects_214_9, disposableObjects_214_10);
                            }
                            finally
                            {
                                Interlocked.Decrement(ref resolutionCounter_214_6);
                                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                            }
                        };
                        // WriteViewModel and QuickWriteStatisticSender come from the parent
                        // container, so they may be shared beyond this scope. The two delegates
                        // are only stored, not invoked.
                        global::DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb.EditInDeepLCommandViewModel editInDeepLCommandViewModel_847_0 = new global::DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb.EditInDeepLCommandViewModel(iObservableRewriteResult_847_2, iWriteViewModel_847_3, iQuickWriteStatisticSender_847_4, func_847_10, func_847_11);
                        if(Disposed_214_2)
                        {
                            throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb.EditInDeepLCommandViewModel" + "\" instance anymore.");
                        }
                        this._disposal_214_5.Push(disposalStackFromDisposableObjects_214_3);
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            this.Container_214_8.transientScopeDisposal_1_23.AddRange(disposableObjects_214_4);
                        }
                        finally
                        {
                            this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // Cached before the lock is released, under the same rule as the
                        // quick-write field.
                        this._scopeInstanceFieldEditInDeepLCommandViewModel_214_85 = editInDeepLCommandViewModel_847_0;
                    }
                    catch(System.Exception exception)
                    {
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStackFromDisposableObjects_214_3, disposableObjects_214_4);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    scopeInstanceLock_214_86?.Release();
                }
                // Clears this getter's lock field only; the other getters' locks are unaffected.
                _scopeInstanceLock_214_86 = null;
                return this._scopeInstanceFieldEditInDeepLCommandViewModel_214_85;
            }
            /// <summary>
            /// Returns the scope's single QuickTranslateTrackerFactory. The only dependencies it
            /// builds are two parameterless delegates, so no other instance is resolved while the
            /// lock is held.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory GetScopeInstanceQuickTranslateTrackerFactory_862_1(global::DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_862_0)
            {
                List<object> disposableObjects_214_4 = new List<object>();
                ConcurrentStack<object> disposalStackFromDisposableObjects_214_3 = new ConcurrentStack<object>();
                if(this._scopeInstanceFieldQuickTranslateTrackerFactory_214_87 is not null)
                {
                    return this._scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
                }
                var scopeInstanceLock_214_88 = _scopeInstanceLock_214_88;
                scopeInstanceLock_214_88?.Wait();
                try
                {
                    if(this._scopeInstanceFieldQuickTranslateTrackerFactory_214_87 is not null)
                    {
                        return this._scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
                    }
                    if(Disposed_214_2)
                    {
                        throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory" + "\" instance anymore.");
                    }
                    try
                    {
                        Interlocked.Increment(ref this.resolutionCounter_214_6);
                        // Each invocation runs CreateQuickTranslateTracker_908_2 with fresh
                        // disposal locals and registers them before returning, so every tracker is
                        // tracked separately.
                        System.Func<global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker> func_862_2 = ()=>
                        {
                            List<object> disposableObjects_214_9 = new List<object>();
                            ConcurrentStack<object> disposalStackFromDisposableObjects_214_8 = new ConcurrentStack<object>();
                            if(Disposed_214_2)
                            {
                                throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker" + "\" instance anymore.");
                            }
                            try
                            {
                                Interlocked.Increment(ref resolutionCounter_214_6);
                                // Unlike the shortcut-text factories, this call takes no caller
                                // arguments, only the disposal stack and list.
                                global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker retVal_908_2 = this.CreateQuickTranslateTracker_908_2(disposalStackFromDisposableObjects_214_8, disposableObjects_214_9);
                                if(Disposed_214_2)
                                {
                                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTracker" + "\" instance anymore.");
                                }
                                this._disposal_214_5.Push(disposalStackFromDisposableObjects_214_8);
                                this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.Container_214_8.transientScopeDisposal_1_23.AddRange(disposableObjects_214_9);
                                }
                                finally
                                {
                                    this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                                }
                                return retVal_908_2;
                            }
                            catch(System.Exception exception)
                            {
                                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStackFromDisposableObjects_214_8, disposableObjects_214_9);
                            }
                            finally
                            {
                                Interlocked.Decrement(ref resolutionCounter_214_6);
                                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                            }
                        };
                        // A separate delegate for the onboarding tracker, so the factory can
                        // choose between the two kinds of tracker at run time.
                        System.Func<global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.OnboardingQuickTranslateTracker> func_862_3 = ()=>
                        {
                            List<object> disposableObjects_214_10 = new List<object>();
                            ConcurrentStack<object> disposalStackFromDisposableObjects_214_9 = new ConcurrentStack<object>();
                            if(Disposed_214_2)
                            {
                                throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.OnboardingQuickTranslateTracker" + "\" instance anymore.");
                            }
                            try
                            {
                                Interlocked.Increment(ref resolutionCounter_214_6);
                                global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.OnboardingQuickTranslateTracker retVal_909_2 = this.CreateOnboardingQuickTranslateTracker_909_2(disposalStackFromDisposableObjects_214_9, disposableObjects_214_10);
                                if(Disposed_214_2)
                                {
                                    throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.OnboardingQuickTranslateTracker" + "\" instance anymore.");
                                }
                                this._disposal_214_5.Push(disposalStackFromDisposableObjects_214_9);
                                this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                                try
                                {
                                    this.Container_214_8.transientScopeDisposal_1_23.AddRange(disposableObjects_214_10);
                                }
                                finally
                                {
                                    this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                                }
                                return retVal_909_2;
                            }
                            catch(System.Exception exception)
                            {
                                throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStackFromDisposableObjects_214_9, disposableObjects_214_10);
                            }
                            finally
                            {
                                Interlocked.Decrement(ref resolutionCounter_214_6);
                                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                            }
                        };
                        // The factory receives only the two delegates, so any trackers it creates
                        // come from those delegates and get their disposed checks at that time.
                        global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory quickTranslateTrackerFactory_862_0 = new global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory(func_862_2, func_862_3);
                        if(Disposed_214_2)
                        {
                            throw new System.ObjectDisposedException("DeepL.DI.Container.DIE_DefaultTransientScope", "[DIE] This scope \"DeepL.DI.Container.DIE_DefaultTransientScope\" is already disposed, so it can't create a \"" + "global::DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics.QuickTranslateTrackerFactory" + "\" instance anymore.");
                        }
                        this._disposal_214_5.Push(disposalStackFromDisposableObjects_214_3);
                        this.Container_214_8.transientScopeDisposalLock_1_24.Wait();
                        try
                        {
                            this.Container_214_8.transientScopeDisposal_1_23.AddRange(disposableObjects_214_4);
                        }
                        finally
                        {
                            this.Container_214_8.transientScopeDisposalLock_1_24.Release();
                        }
                        // Assigned after registration, as in the other getters, so a failed
                        // registration leaves the factory uncached.
                        this._scopeInstanceFieldQuickTranslateTrackerFactory_214_87 = quickTranslateTrackerFactory_862_0;
                    }
                    catch(System.Exception exception)
                    {
                        throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposalStackFromDisposableObjects_214_3, disposableObjects_214_4);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref this.resolutionCounter_214_6);
                        DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_214_0, ref this.resolutionCounter_214_6, this.releaseDisposeAsync_214_7);
                    }
                }
                finally
                {
                    scopeInstanceLock_214_88?.Release();
                }
                _scopeInstanceLock_214_88 = null;
                // Returns the cached factory; every later call in this scope takes the unlocked
                // path at the top.
                return this._scopeInstanceFieldQuickTranslateTrackerFactory_214_87;
            }
        }
    }
}
#nullable restore
