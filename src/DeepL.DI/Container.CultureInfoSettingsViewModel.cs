/*
 * Lazily creates and caches three objects that exist once per container: a culture settings view
 * model, a translation-history opt-in dialog and a mini page order. Each is held in its own field
 * and guarded by its own lock. Every getter uses a double-checked pattern: an unlocked null check,
 * a locked recheck, then creation, after which the lock field is set to null so any later call
 * that reaches the locking code skips waiting. During creation each getter refuses work once
 * Disposed_1_2 is set, counts itself in resolutionCounter_1_21, and registers a dispose stack and
 * a disposables list with the container before caching the instance. The two dialog getters share
 * one field and one lock, so whichever runs first builds the only dialog.
 */
namespace DeepL.DI {
    internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
    {
        /// <summary>
        /// Returns the container's one CultureInfoSettingsViewModel. It builds nothing itself. On
        /// the first successful pass it copies _initializedCultureInfoSettingsViewModel_1_9 into
        /// _containerInstanceFieldCultureInfoSettingsViewModel_1_598, and every later call returns
        /// that cached reference.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("IDE", "IDE0060", Justification = "Generating dispose context unused parameters")]
        private global::DeepL.ViewModels.Localization.CultureInfoSettingsViewModel GetContainerInstanceCultureInfoSettingsViewModel_730_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_730_0) {
            {
                // A fresh list and stack for this call's disposables. Nothing in this method adds
                // to them, so what gets registered with the container further down is empty.
                global::System.Collections.Generic.List<object> disposableObjectWithTypeList = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> disposeStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Fast path without locking: once the cache field is set, callers return here and
                // never touch the lock.
                if (this._containerInstanceFieldCultureInfoSettingsViewModel_1_598 is not null) {
                    return this._containerInstanceFieldCultureInfoSettingsViewModel_1_598;
                }
                {
                    // The lock is read into a local because the field is set to null after the
                    // first creation. The local keeps Wait and Release paired on the same object
                    // even if another thread clears the field meanwhile. A null lock means
                    // creation already finished, so the ?. calls skip locking.
                    var containerInstanceLock_1_599 = this._containerInstanceLock_1_599;
                    containerInstanceLock_1_599?.Wait();
                    try {
                        // Second check under the lock: a thread that waited while another thread
                        // created the instance returns that instance instead of creating a second
                        // one.
                        if (this._containerInstanceFieldCultureInfoSettingsViewModel_1_598 is not null) {
                            return this._containerInstanceFieldCultureInfoSettingsViewModel_1_598;
                        }
                        // A disposed container must not hand out a new instance, so this check
                        // comes before the resolution counter is incremented.
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Localization.CultureInfoSettingsViewModel"" instance anymore.");
                        }
                        try {
                            // Counts this resolution as in flight. The matching decrement in the
                            // finally block runs on every exit path, including throws.
                            System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            // Checked again after incrementing, because disposal may have begun
                            // between the first check and the increment. Unlike the first check, a
                            // throw here lands in the catch below.
                            if (this.Disposed_1_2) {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Localization.CultureInfoSettingsViewModel"" instance anymore.");
                            }
                            // Registers this call's dispose stack in _disposal_1_5 and its list in
                            // transientScopeDisposal_1_23 before the instance is cached, so the
                            // container's disposal collections cover this resolution.
                            this._disposal_1_5.Push(disposeStack);
                            // transientScopeDisposal_1_23 is shared by every resolution, so
                            // AddRange happens only while holding transientScopeDisposalLock_1_24.
                            // The finally releases it even if AddRange throws.
                            this.transientScopeDisposalLock_1_24.Wait();
                            try {
                                this.transientScopeDisposal_1_23.AddRange(disposableObjectWithTypeList);
                            }
                            finally {
                                this.transientScopeDisposalLock_1_24.Release();
                            }
                            // Caching is the final step in the try, so an exception at any point
                            // above leaves the field null.
                            this._containerInstanceFieldCultureInfoSettingsViewModel_1_598 = this._initializedCultureInfoSettingsViewModel_1_9;
                        }
                        catch (global::System.Exception exception) {
                            // Any failure inside the try, including the ObjectDisposedException
                            // from the second check, is handed with this call's stack and list to
                            // DisposeExceptionHandlingSyncOnly_0_19. The exception that method
                            // returns is what the caller sees, and the next call tries again
                            // because nothing was cached.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeStack, disposableObjectWithTypeList);
                        }
                        finally {
                            // Runs after success and failure alike. The counter is decremented
                            // first, so ReleaseDisposeAsync_0_21 receives a count that no longer
                            // includes this resolution, together with the disposed flag and
                            // releaseDisposeAsync_1_22.
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }
                    finally {
                        // Released through the local copy taken above, so a release happens
                        // exactly when a wait did.
                        containerInstanceLock_1_599?.Release();
                    }
                }
            }
            {
                // Reached only by the thread that went through creation without returning early.
                // Clearing the lock field lets later callers that reach the locking code pass
                // without waiting.
                this._containerInstanceLock_1_599 = null;
                return this._containerInstanceFieldCultureInfoSettingsViewModel_1_598;
            }
        }

        /// <summary>
        /// Returns the single DisplayTranslationHistoryOptInDialog stored in
        /// _containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600 and guarded by
        /// _containerInstanceLock_1_601, the same field and lock the parameterless getter below
        /// uses. On first creation it builds two factory delegates, resolves the current active
        /// window, and passes all three to the dialog's constructor. The factories are not invoked
        /// here; they run only when whoever holds them calls them.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("IDE", "IDE0060", Justification = "Generating dispose context unused parameters")]
        private global::DeepL.Views.TranslationHistory.DisplayTranslationHistoryOptInDialog GetContainerInstanceDisplayTranslationHistoryOptInDialog_731_1(global::DeepL.ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_731_0) {
            {
                global::System.Collections.Generic.List<object> disposableObjectWithTypeList = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> disposeStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600 is not null) {
                    return this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600;
                }
                {
                    // Same local-copy rule as the other getters: the lock waited on is the one
                    // released in the finally, even if the field is cleared meanwhile.
                    var containerInstanceLock_1_601 = this._containerInstanceLock_1_601;
                    containerInstanceLock_1_601?.Wait();
                    try {
                        if (this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600 is not null) {
                            return this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600;
                        }
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.TranslationHistory.DisplayTranslationHistoryOptInDialog"" instance anymore.");
                        }
                        try {
                            System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            // Factory for a new opt-in view model. Every call runs the full
                            // creation path again and caches nothing, so each invocation yields a
                            // separate instance with its own dispose stack and list registered
                            // with the container.
                            Func<global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel> iTranslationHistoryOptInViewModelFunc;
                            iTranslationHistoryOptInViewModelFunc = () => {
                                {
                                    // These locals shadow the outer ones. Disposables created
                                    // inside the factory therefore go to collections owned by that
                                    // invocation, not to the dialog's own empty list and stack.
                                    global::System.Collections.Generic.List<object> disposableObjectWithTypeList;
                                    global::System.Collections.Concurrent.ConcurrentStack<object> disposeStack;
                                    disposableObjectWithTypeList = new global::System.Collections.Generic.List<object>();
                                    disposeStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                    // The factory can run long after the dialog was built, so it
                                    // checks disposal at invocation time rather than relying on
                                    // the check made when the dialog was created.
                                    if (this.Disposed_1_2) {
                                        throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel"" instance anymore.");
                                    }
                                    try {
                                        System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                        // CreateITranslationHistoryOptInViewModel_808_2 receives
                                        // this invocation's stack and list, so whatever it records
                                        // there is what gets registered with the container just
                                        // below.
                                        var iTranslationHistoryOptInViewModel = this.CreateITranslationHistoryOptInViewModel_808_2(disposeStack, disposableObjectWithTypeList);
                                        // Checked again after creation. If the container was
                                        // disposed while the view model was being built, the catch
                                        // receives the exception together with this invocation's
                                        // stack and list.
                                        if (this.Disposed_1_2) {
                                            throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel"" instance anymore.");
                                        }
                                        this._disposal_1_5.Push(disposeStack);
                                        this.transientScopeDisposalLock_1_24.Wait();
                                        try {
                                            this.transientScopeDisposal_1_23.AddRange(disposableObjectWithTypeList);
                                        }
                                        finally {
                                            this.transientScopeDisposalLock_1_24.Release();
                                        }
                                        // The view model is returned only after its disposables
                                        // are registered.
                                        return iTranslationHistoryOptInViewModel;
                                    }
                                    catch (global::System.Exception exception) {
                                        // On failure, the exception returned by
                                        // DisposeExceptionHandlingSyncOnly_0_19 is thrown from the
                                        // factory to whoever invoked it, not from the getter.
                                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeStack, disposableObjectWithTypeList);
                                    }
                                    finally {
                                        // Each invocation increments and decrements
                                        // resolutionCounter_1_21 on its own, independent of the
                                        // getter that built the dialog.
                                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                    }
                                }
                            };
                            Func<global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel, global::DeepL.Views.TranslationHistory.TranslationHistoryOptInView> translationHistoryOptInViewFunc;
                            // Factory that wraps a given view model in a new
                            // TranslationHistoryOptInView. Like the view model factory, it creates
                            // a fresh view on every call and registers that call's stack and list.
                            // The view model is a parameter, so the caller decides which instance
                            // the view receives.
                            translationHistoryOptInViewFunc = (global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel iTranslationHistoryOptInViewModel_780_0) => {
                                {
                                    global::System.Collections.Generic.List<object> disposableObjectWithTypeList;
                                    global::System.Collections.Concurrent.ConcurrentStack<object> disposeStack;
                                    disposableObjectWithTypeList = new global::System.Collections.Generic.List<object>();
                                    disposeStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                    if (this.Disposed_1_2) {
                                        throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.TranslationHistory.TranslationHistoryOptInView"" instance anymore.");
                                    }
                                    try {
                                        System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                        // The passed-in view model is forwarded unchanged to
                                        // CreateTranslationHistoryOptInView_809_3, together with
                                        // this invocation's disposal collections.
                                        var translationHistoryOptInView = this.CreateTranslationHistoryOptInView_809_3(iTranslationHistoryOptInViewModel_780_0, disposeStack, disposableObjectWithTypeList);
                                        if (this.Disposed_1_2) {
                                            throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.TranslationHistory.TranslationHistoryOptInView"" instance anymore.");
                                        }
                                        this._disposal_1_5.Push(disposeStack);
                                        this.transientScopeDisposalLock_1_24.Wait();
                                        try {
                                            this.transientScopeDisposal_1_23.AddRange(disposableObjectWithTypeList);
                                        }
                                        finally {
                                            this.transientScopeDisposalLock_1_24.Release();
                                        }
                                        return translationHistoryOptInView;
                                    }
                                    catch (global::System.Exception exception) {
                                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeStack, disposableObjectWithTypeList);
                                    }
                                    finally {
                                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                    }
                                }
                            };
                            // The active window comes from another cached getter before the dialog
                            // is built. If that call throws, the catch below handles it and the
                            // dialog field stays null.
                            var iCurrentActiveWindow = this.GetContainerInstanceCurrentActiveWindow_121_0();
                            // The dialog receives the factories as delegates, so no opt-in view
                            // model or view exists yet when this constructor returns.
                            var displayTranslationHistoryOptInDialog = new global::DeepL.Views.TranslationHistory.DisplayTranslationHistoryOptInDialog(iTranslationHistoryOptInViewModelFunc, translationHistoryOptInViewFunc, iCurrentActiveWindow);
                            // Disposal may have started while the window was fetched or the dialog
                            // was constructed, so the flag is read again before anything is
                            // registered or cached.
                            if (this.Disposed_1_2) {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.TranslationHistory.DisplayTranslationHistoryOptInDialog"" instance anymore.");
                            }
                            // The outer stack and list registered here belong to the dialog path
                            // itself. The factories use their own, and nothing in this method adds
                            // to these, so they are empty.
                            this._disposal_1_5.Push(disposeStack);
                            this.transientScopeDisposalLock_1_24.Wait();
                            try {
                                this.transientScopeDisposal_1_23.AddRange(disposableObjectWithTypeList);
                            }
                            finally {
                                this.transientScopeDisposalLock_1_24.Release();
                            }
                            // Caching the dialog is the last step inside the try, so a failure at
                            // any earlier point leaves the field null and the next call retries.
                            this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600 = displayTranslationHistoryOptInDialog;
                        }
                        catch (global::System.Exception exception) {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeStack, disposableObjectWithTypeList);
                        }
                        finally {
                            // The counter falls back on every exit path before
                            // ReleaseDisposeAsync_0_21 is called with it.
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }
                    finally {
                        containerInstanceLock_1_601?.Release();
                    }
                }
            }
            {
                // Only the creating thread gets here. It clears the lock shared with the
                // parameterless getter, so neither getter waits on it afterward.
                this._containerInstanceLock_1_601 = null;
                return this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600;
            }
        }

        /// <summary>
        /// Parameterless twin of the getter above: same field, same lock, same construction,
        /// differing only in a lambda parameter name. Because both test
        /// _containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600, whichever one first
        /// succeeds decides the dialog that both return afterward, and the other never builds a
        /// second one.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("IDE", "IDE0060", Justification = "Generating dispose context unused parameters")]
        private DeepL.Views.TranslationHistory.DisplayTranslationHistoryOptInDialog GetContainerInstanceDisplayTranslationHistoryOptInDialog_825_0() {
            {
                global::System.Collections.Generic.List<object> disposableObjectWithTypeList = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> disposeStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // If the other getter already cached the dialog, it is returned here with no
                // locking.
                if (this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600 is not null) {
                    return this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600;
                }
                {
                    // Both getters wait on the same lock object, so they cannot create the dialog
                    // at the same time.
                    var containerInstanceLock_1_601 = this._containerInstanceLock_1_601;
                    containerInstanceLock_1_601?.Wait();
                    try {
                        if (this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600 is not null) {
                            return this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600;
                        }
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.TranslationHistory.DisplayTranslationHistoryOptInDialog"" instance anymore.");
                        }
                        try {
                            System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            Func<global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel> iTranslationHistoryOptInViewModelFunc;
                            // Behaves exactly like its counterpart in the getter above: each call
                            // creates and registers a separate view model and caches nothing.
                            iTranslationHistoryOptInViewModelFunc = () => {
                                {
                                    global::System.Collections.Generic.List<object> disposableObjectWithTypeList;
                                    global::System.Collections.Concurrent.ConcurrentStack<object> disposeStack;
                                    disposableObjectWithTypeList = new global::System.Collections.Generic.List<object>();
                                    disposeStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                    if (this.Disposed_1_2) {
                                        throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel"" instance anymore.");
                                    }
                                    try {
                                        System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                        var iTranslationHistoryOptInViewModel = this.CreateITranslationHistoryOptInViewModel_808_2(disposeStack, disposableObjectWithTypeList);
                                        if (this.Disposed_1_2) {
                                            throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel"" instance anymore.");
                                        }
                                        this._disposal_1_5.Push(disposeStack);
                                        this.transientScopeDisposalLock_1_24.Wait();
                                        try {
                                            this.transientScopeDisposal_1_23.AddRange(disposableObjectWithTypeList);
                                        }
                                        finally {
                                            this.transientScopeDisposalLock_1_24.Release();
                                        }
                                        return iTranslationHistoryOptInViewModel;
                                    }
                                    catch (global::System.Exception exception) {
                                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeStack, disposableObjectWithTypeList);
                                    }
                                    finally {
                                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                    }
                                }
                            };
                            Func<global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel, global::DeepL.Views.TranslationHistory.TranslationHistoryOptInView> translationHistoryOptInViewFunc;
                            // Wraps whichever view model the caller passes. A new view is built
                            // and registered on every call.
                            translationHistoryOptInViewFunc = (global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel iTranslationHistoryOptInViewModel_853_0) => {
                                {
                                    global::System.Collections.Generic.List<object> disposableObjectWithTypeList;
                                    global::System.Collections.Concurrent.ConcurrentStack<object> disposeStack;
                                    disposableObjectWithTypeList = new global::System.Collections.Generic.List<object>();
                                    disposeStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                    if (this.Disposed_1_2) {
                                        throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.TranslationHistory.TranslationHistoryOptInView"" instance anymore.");
                                    }
                                    try {
                                        System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                                        var translationHistoryOptInView = this.CreateTranslationHistoryOptInView_809_3(iTranslationHistoryOptInViewModel_853_0, disposeStack, disposableObjectWithTypeList);
                                        if (this.Disposed_1_2) {
                                            throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.TranslationHistory.TranslationHistoryOptInView"" instance anymore.");
                                        }
                                        this._disposal_1_5.Push(disposeStack);
                                        this.transientScopeDisposalLock_1_24.Wait();
                                        try {
                                            this.transientScopeDisposal_1_23.AddRange(disposableObjectWithTypeList);
                                        }
                                        finally {
                                            this.transientScopeDisposalLock_1_24.Release();
                                        }
                                        return translationHistoryOptInView;
                                    }
                                    catch (global::System.Exception exception) {
                                        throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeStack, disposableObjectWithTypeList);
                                    }
                                    finally {
                                        global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
                                        global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                    }
                                }
                            };
                            // Fetched only during first creation. Later calls return the cached
                            // dialog and do not fetch the window again.
                            var iCurrentActiveWindow = this.GetContainerInstanceCurrentActiveWindow_121_0();
                            var displayTranslationHistoryOptInDialog = new global::DeepL.Views.TranslationHistory.DisplayTranslationHistoryOptInDialog(iTranslationHistoryOptInViewModelFunc, translationHistoryOptInViewFunc, iCurrentActiveWindow);
                            if (this.Disposed_1_2) {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.TranslationHistory.DisplayTranslationHistoryOptInDialog"" instance anymore.");
                            }
                            this._disposal_1_5.Push(disposeStack);
                            this.transientScopeDisposalLock_1_24.Wait();
                            try {
                                this.transientScopeDisposal_1_23.AddRange(disposableObjectWithTypeList);
                            }
                            finally {
                                this.transientScopeDisposalLock_1_24.Release();
                            }
                            // Caching here also satisfies the getter above, which reads the same
                            // field.
                            this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600 = displayTranslationHistoryOptInDialog;
                        }
                        catch (global::System.Exception exception) {
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeStack, disposableObjectWithTypeList);
                        }
                        finally {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }
                    finally {
                        containerInstanceLock_1_601?.Release();
                    }
                }
            }
            {
                // Clears the lock shared with the other dialog getter, after which neither getter
                // waits.
                this._containerInstanceLock_1_601 = null;
                return this._containerInstanceFieldDisplayTranslationHistoryOptInDialog_1_600;
            }
        }

        /// <summary>
        /// Returns the one MiniDeepLPageOrder of this container. It is created with a parameterless
        /// constructor on the first call and cached in
        /// _containerInstanceFieldMiniDeepLPageOrder_1_602 under _containerInstanceLock_1_603.
        /// Because of the cache, every call returns the same instance whichever IMiniDeepLViewModel
        /// is passed.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("IDE", "IDE0060", Justification = "Generating dispose context unused parameters")]
        private DeepL.ViewModels.MiniDeepL.MiniDeepLPageOrder GetContainerInstanceMiniDeepLPageOrder_752_1(DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_752_0) {
            {
                global::System.Collections.Generic.List<object> disposableObjectWithTypeList = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> disposeStack = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // Returns the cached order without locking once it exists.
                if (this._containerInstanceFieldMiniDeepLPageOrder_1_602 is not null) {
                    return this._containerInstanceFieldMiniDeepLPageOrder_1_602;
                }
                {
                    // Local copy, so the matching release targets the same lock even if the
                    // creating thread clears the field.
                    var containerInstanceLock_1_603 = this._containerInstanceLock_1_603;
                    containerInstanceLock_1_603?.Wait();
                    try {
                        if (this._containerInstanceFieldMiniDeepLPageOrder_1_602 is not null) {
                            return this._containerInstanceFieldMiniDeepLPageOrder_1_602;
                        }
                        if (this.Disposed_1_2) {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.MiniDeepLPageOrder"" instance anymore.");
                        }
                        try {
                            System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
                            // Construction takes no arguments and records nothing in this call's
                            // list or stack, so what gets registered below is empty.
                            var miniDeepLPageOrder = new DeepL.ViewModels.MiniDeepL.MiniDeepLPageOrder();
                            // A dispose that began during construction stops the object from being
                            // cached. The catch below then handles the exception.
                            if (this.Disposed_1_2) {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.MiniDeepLPageOrder"" instance anymore.");
                            }
                            // Registration follows the same order as the other getters: stack push
                            // first, then AddRange under transientScopeDisposalLock_1_24.
                            this._disposal_1_5.Push(disposeStack);
                            this.transientScopeDisposalLock_1_24.Wait();
                            try {
                                this.transientScopeDisposal_1_23.AddRange(disposableObjectWithTypeList);
                            }
                            finally {
                                this.transientScopeDisposalLock_1_24.Release();
                            }
                            // Set only after registration succeeds, so a throw anywhere above
                            // leaves the field null and the next call retries.
                            this._containerInstanceFieldMiniDeepLPageOrder_1_602 = miniDeepLPageOrder;
                        }
                        catch (global::System.Exception exception) {
                            // The stack and list passed here are this call's own. On failure they
                            // go to DisposeExceptionHandlingSyncOnly_0_19, and its returned
                            // exception is thrown.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeStack, disposableObjectWithTypeList);
                        }
                        finally {
                            // Decremented on every exit path before ReleaseDisposeAsync_0_21 reads
                            // the counter.
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                        }
                    }
                    finally {
                        containerInstanceLock_1_603?.Release();
                    }
                }
            }
            {
                // Clearing _containerInstanceLock_1_603 after the one creation means any later
                // call that reaches the locking code passes straight through.
                this._containerInstanceLock_1_603 = null;
                return this._containerInstanceFieldMiniDeepLPageOrder_1_602;
            }
        }
    }
}
