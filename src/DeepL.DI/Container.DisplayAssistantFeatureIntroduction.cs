// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier

using System.Diagnostics.CodeAnalysis;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration;



namespace DeepL.DI;

internal sealed partial class Container
{
    /// <summary>
    /// Returns the one DisplayAssistantFeatureIntroduction this container keeps, and creates it on
    /// first use. Once the cached field is set, every call reads it without locking. Before that,
    /// callers wait on a semaphore, check the field again, build the instance and register its
    /// disposal collections with the container. The field is written only after all of that
    /// succeeds, so a failed attempt leaves it null and the next call starts creation again.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "NotDisposedResource")]
    private global::DeepL.Views.FeatureIntroduction.Assistant.DisplayAssistantFeatureIntroduction GetContainerInstanceDisplayAssistantFeatureIntroduction_212_0()
    {
        // Tracking collections for this call. The list collects items bound for the container's
        // transient-scope disposal list, and the stack collects items to dispose with the
        // container. Both are allocated before the cached-field check, so a cache hit allocates
        // them too. They reach the container only after a new instance has been built.
        global::System.Collections.Generic.List<object> transientScopeDisposalCreated_212_1 = new global::System.Collections.Generic.List<object>();
        global::System.Collections.Concurrent.ConcurrentStack<object> disposeCreated_212_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        // Read without the lock. Only the final assignment of this method writes the field, and
        // nothing here sets it back to null. So a non-null value is always a fully registered
        // instance and can be returned at once.
        if (!(this._containerInstanceFieldDisplayAssistantFeatureIntroduction_1_248 is null))
        {
            // Cache hit. Nothing has been counted or locked yet, so there is nothing to undo
            // before returning.
            return this._containerInstanceFieldDisplayAssistantFeatureIntroduction_1_248;
        }

        // The semaphore is copied to a local because the field is set to null after the first
        // successful creation. A thread that has already waited must release the same object it
        // waited on, even if another thread nulls the field between its Wait and its Release.
        var containerInstanceLock_1_249 = this._containerInstanceLock_1_249;
        // The null-conditional call lets a caller that sees an already nulled field skip waiting.
        // Such a caller has lost a race with a finished creation and finds the cached instance at
        // the second check. With two threads racing on first use, one blocks here while the other
        // builds the instance.
        containerInstanceLock_1_249?.Wait();
        // The outer try exists only so the semaphore is released on every exit: early return,
        // success or exception.
        try
        {
            // Second check under the lock. A thread that waited here while another thread finished
            // creation returns that instance instead of building a second one.
            if (!(this._containerInstanceFieldDisplayAssistantFeatureIntroduction_1_248 is null))
            {
                // This return sits inside the try, so the finally still releases the semaphore. It
                // skips the statement that nulls the lock field, which the creating thread has
                // already run.
                return this._containerInstanceFieldDisplayAssistantFeatureIntroduction_1_248;
            }

            // Creation is refused once the container reports itself disposed. This check runs
            // before the resolution counter is incremented, so a refused call leaves the counter
            // unchanged.
            if (this.Disposed_1_2)
            {
                // The message names both the container type and the requested type, so a late
                // resolution can be traced to its cause.
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeatureIntroduction.Assistant.DisplayAssistantFeatureIntroduction\" instance anymore.");
            }

            // Inner try. The catch sends any failure, along with this call's two tracking
            // collections, to the disposal helper. The finally undoes the counter increment on
            // every exit.
            try
            {
                // Counts resolutions in progress; the matching decrement is in the inner finally.
                // Nested resolutions add up. Starting from 0, the counter is 1 here. If a
                // dependency is resolved inside, its own method raises it to 2 and lowers it back
                // to 1. This method's finally then returns it to 0.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The constructor receives a factory delegate, not a finished
                // AssistantFeatureIntroductionDisplay. Each time the delegate is invoked, it
                // builds a new display through CreateAssistantFeatureIntroductionDisplay_373_2,
                // with its own tracking collections, counting and disposed checks. So it can be
                // called any number of times, including long after this method has returned and
                // the instance has been cached.
                global::DeepL.Views.FeatureIntroduction.Assistant.DisplayAssistantFeatureIntroduction _return = new global::DeepL.Views.FeatureIntroduction.Assistant.DisplayAssistantFeatureIntroduction(
                                                                                                                                                                                       () =>
                                                                                                                                                                                                       {
                                                                                                                                                                                                           // New collections for each factory invocation, so
                                                                                                                                                                                                           // displays from separate calls register their
                                                                                                                                                                                                           // disposables separately. Nothing from one call is
                                                                                                                                                                                                           // mixed into another call's collections.
                                                                                                                                                                                                           global::System.Collections.Generic.List<object> transientScopeDisposalCreated_212_373 = new global::System.Collections.Generic.List<object>();
                                                                                                                                                                                                           global::System.Collections.Concurrent.ConcurrentStack<object> disposeCreated_212_373 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                                                                                                                                                                                           // This check runs when the delegate is invoked, not
                                                                                                                                                                                                           // when the owning instance was built. The delegate
                                                                                                                                                                                                           // captures this container and may be called after
                                                                                                                                                                                                           // the container was disposed; it then throws instead
                                                                                                                                                                                                           // of creating a display.
                                                                                                                                                                                                           if (this.Disposed_1_2)
                                                                                                                                                                                                           {
                                                                                                                                                                                                               // The message names the display type, not the owning
                                                                                                                                                                                                               // DisplayAssistantFeatureIntroduction, so the
                                                                                                                                                                                                               // exception shows which of the two resolutions was
                                                                                                                                                                                                               // refused.
                                                                                                                                                                                                               throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionDisplay\" instance anymore.");
                                                                                                                                                                                                           }

                                                                                                                                                                                                           // Same try, catch and finally shape as the enclosing
                                                                                                                                                                                                           // method, applied to a single display creation.
                                                                                                                                                                                                           try
                                                                                                                                                                                                           {
                                                                                                                                                                                                               // The factory's own increment, paired with the
                                                                                                                                                                                                               // decrement in its finally. It keeps the counter
                                                                                                                                                                                                               // above its previous value while a display is built,
                                                                                                                                                                                                               // even when the outer resolution finished long ago
                                                                                                                                                                                                               // and its own increment was undone.
                                                                                                                                                                                                               global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                                                                                                                                                                                                               // The creation method receives both collections so
                                                                                                                                                                                                               // it can record into them whatever it builds that
                                                                                                                                                                                                               // needs disposal. The code below hands them to the
                                                                                                                                                                                                               // container.
                                                                                                                                                                                                               global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionDisplay _lambdaReturningLocal_212_373 = this.CreateAssistantFeatureIntroductionDisplay_373_2(
                                                                                                                                                                                                                                                                                                                                                                                                    disposeCreated_212_373,
                                                                                                                                                                                                                                                                                                                                                                                                    transientScopeDisposalCreated_212_373);
                                                                                                                                                                                                               // Second disposed check, after creation. If the
                                                                                                                                                                                                               // container was disposed while the display was being
                                                                                                                                                                                                               // built, the call throws. The catch then passes the
                                                                                                                                                                                                               // partly filled collections to the disposal helper
                                                                                                                                                                                                               // instead of registering them with a disposed
                                                                                                                                                                                                               // container.
                                                                                                                                                                                                               if (this.Disposed_1_2)
                                                                                                                                                                                                               {
                                                                                                                                                                                                                   // The same message as the first check, so both the
                                                                                                                                                                                                                   // early and the late refusal read the same to a
                                                                                                                                                                                                                   // caller.
                                                                                                                                                                                                                   throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeatureIntroduction.Assistant.AssistantFeatureIntroductionDisplay\" instance anymore.");
                                                                                                                                                                                                               }

                                                                                                                                                                                                               // This call's disposal stack is pushed onto the
                                                                                                                                                                                                               // container's disposal stack as a single element.
                                                                                                                                                                                                               // Its contents are therefore disposed together with
                                                                                                                                                                                                               // the container, not one by one here.
                                                                                                                                                                                                               this._disposal_1_5.Push(disposeCreated_212_373);
                                                                                                                                                                                                               // The container's transient-scope disposal list is a
                                                                                                                                                                                                               // plain List shared by all resolutions, so every
                                                                                                                                                                                                               // AddRange goes through this semaphore.
                                                                                                                                                                                                               this.transientScopeDisposalLock_1_24.Wait();
                                                                                                                                                                                                               // The try and finally make sure Release runs even if
                                                                                                                                                                                                               // AddRange throws. Otherwise every later resolution
                                                                                                                                                                                                               // would block forever on this semaphore.
                                                                                                                                                                                                               try
                                                                                                                                                                                                               {
                                                                                                                                                                                                                   this.transientScopeDisposal_1_23.AddRange(transientScopeDisposalCreated_212_373);
                                                                                                                                                                                                               }
                                                                                                                                                                                                               finally
                                                                                                                                                                                                               {
                                                                                                                                                                                                                   this.transientScopeDisposalLock_1_24.Release();
                                                                                                                                                                                                               }

                                                                                                                                                                                                               // The display is returned only after both
                                                                                                                                                                                                               // collections were handed over. Any display a caller
                                                                                                                                                                                                               // receives therefore already has its disposables
                                                                                                                                                                                                               // registered with the container.
                                                                                                                                                                                                               return _lambdaReturningLocal_212_373;
                                                                                                                                                                                                           }
                                                                                                                                                                                                           catch (global::System.Exception e)
                                                                                                                                                                                                           {
                                                                                                                                                                                                               // On any failure, the exception and both collections
                                                                                                                                                                                                               // go to DisposeExceptionHandlingSyncOnly_0_19. The
                                                                                                                                                                                                               // object it returns is what is thrown, so callers
                                                                                                                                                                                                               // see that result rather than the raw exception.
                                                                                                                                                                                                               throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposeCreated_212_373, transientScopeDisposalCreated_212_373);
                                                                                                                                                                                                           }
                                                                                                                                                                                                           finally
                                                                                                                                                                                                           {
                                                                                                                                                                                                               // Runs on success and failure alike and puts the
                                                                                                                                                                                                               // counter back to its value before the factory's
                                                                                                                                                                                                               // increment.
                                                                                                                                                                                                               global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                                                                                                                                                                                               // After each decrement, ReleaseDisposeAsync_0_21
                                                                                                                                                                                                               // receives the disposed field and the counter by
                                                                                                                                                                                                               // reference, plus the releaseDisposeAsync_1_22
                                                                                                                                                                                                               // object. Every decrement in these methods is
                                                                                                                                                                                                               // followed by this call, so every resolution exit
                                                                                                                                                                                                               // passes through it.
                                                                                                                                                                                                               global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                                                                                                                                                                                           }
                                                                                                                                                                                                       });
                // Checked again after construction. If the container was disposed during
                // construction, the instance is not cached, and the catch passes this call's
                // collections to the disposal helper.
                if (this.Disposed_1_2)
                {
                    // Thrown inside the inner try, so the catch and both finally blocks still run.
                    // The counter is restored and the semaphore released before the exception
                    // leaves.
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.FeatureIntroduction.Assistant.DisplayAssistantFeatureIntroduction\" instance anymore.");
                }

                // Nothing is pushed onto this call's stack in this method, so the stack registered
                // here is empty. In the DocTransBridge method below, by contrast, the new instance
                // is pushed onto its stack first.
                this._disposal_1_5.Push(disposeCreated_212_1);
                // The same locked AddRange as in the factory. The semaphore is shared with every
                // resolution that adds to transientScopeDisposal_1_23.
                this.transientScopeDisposalLock_1_24.Wait();
                try
                {
                    // Moves this call's transient-scope items into the container's shared list in
                    // one step.
                    this.transientScopeDisposal_1_23.AddRange(transientScopeDisposalCreated_212_1);
                }
                finally
                {
                    // Released in the finally so a failed AddRange cannot leave the shared
                    // semaphore held.
                    this.transientScopeDisposalLock_1_24.Release();
                }

                // Caching is the last step in the try. The field becomes non-null only after all
                // registration has succeeded, so any earlier exception leaves it null and a later
                // call retries creation.
                this._containerInstanceFieldDisplayAssistantFeatureIntroduction_1_248 = _return;
            }
            catch (global::System.Exception e)
            {
                // Catches every failure from creation or registration. The finally blocks still
                // decrement the counter and release the semaphore before the thrown exception
                // leaves the method.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposeCreated_212_1, transientScopeDisposalCreated_212_1);
            }
            finally
            {
                // Balances the increment on every path through the inner try, including the throw
                // from the second disposed check.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // The same release call that follows every decrement in these methods.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Releases, through the local copy, the semaphore waited on before. If the field was
            // already null when it was copied, nothing was waited on and nothing is released.
            containerInstanceLock_1_249?.Release();
        }

        // Reached only after a successful creation, because every failure throws past this point.
        // Once the lock is nulled, later callers take the lock-free path without touching the
        // semaphore. Threads that copied it earlier still hold their own reference to it.
        this._containerInstanceLock_1_249 = null;
        // Returns the field because the local _return is out of scope here. On this path the field
        // was set by the final assignment of the try.
        return this._containerInstanceFieldDisplayAssistantFeatureIntroduction_1_248;
    }

    /// <summary>
    /// Returns the container's single DocTransBridge, creating it on first use. It follows the same
    /// sequence as the method above: lock-free check, semaphore, second check, disposed checks,
    /// register and then cache. Creation makes 26 GetContainerInstance calls, builds several helper
    /// objects directly, and passes dependencies both by constructor and by property initializer.
    /// Unlike the method above, the new bridge is pushed onto this call's disposal stack, so the
    /// container takes charge of disposing it.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "NotDisposedResource")]
    private global::DeepL.ViewModels.DocTrans.DocTransBridge GetContainerInstanceDocTransBridge_213_0()
    {
        // Per-call tracking collections, as above. Here the stack receives the bridge itself just
        // after construction.
        global::System.Collections.Generic.List<object> transientScopeDisposalCreated_213_1 = new global::System.Collections.Generic.List<object>();
        global::System.Collections.Concurrent.ConcurrentStack<object> disposeCreated_213_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        // Lock-free path. It returns the bridge once the final assignment in the try has stored
        // it.
        if (!(this._containerInstanceFieldDocTransBridge_1_250 is null))
        {
            // Cache hit. No dependency is resolved again and no counter is touched.
            return this._containerInstanceFieldDocTransBridge_1_250;
        }

        // Local copy of the semaphore for the same reason as above. The field may be nulled after
        // a successful creation while this thread is between Wait and Release.
        var containerInstanceLock_1_251 = this._containerInstanceLock_1_251;
        // A caller that arrives after the lock field was nulled skips waiting and finds the cached
        // bridge at the next check.
        containerInstanceLock_1_251?.Wait();
        try
        {
            // Second check under the lock, so threads queued behind the creating thread return its
            // bridge instead of building another.
            if (!(this._containerInstanceFieldDocTransBridge_1_250 is null))
            {
                return this._containerInstanceFieldDocTransBridge_1_250;
            }

            // Refuses creation after disposal, before any dependency is resolved or the counter is
            // touched.
            if (this.Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.DocTrans.DocTransBridge\" instance anymore.");
            }

            try
            {
                // Paired with the decrement in the inner finally. Dependency getters called next
                // do their own counting. For Cultures, the counter goes from 1 here to 2 inside
                // GetContainerInstanceCultures_220_0, then back to 1 when that getter returns.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // Each shared dependency comes from a GetContainerInstance getter. These calls run
                // while this method holds its own semaphore. The Cultures getter in this file
                // waits on a different semaphore field, so that nested call does not wait on the
                // one held here.
                global::DeepL.Utilities.Events.EventAggregator _local_213_2_1_252 = this.GetContainerInstanceEventAggregator_61_0();
                // Resolved through the Cultures method in this file. On its first use it builds
                // Cultures from the logger and the texts view model; later calls return the cached
                // object.
                global::DeepL.ViewModels.Localization.Cultures _local_213_2_6_253 = this.GetContainerInstanceCultures_220_0();
                global::DeepL.ViewModels.Theming.UiThemingViewModel _local_213_2_7_254 = this.GetContainerInstanceUiThemingViewModel_139_0();
                // This instance is used twice: passed to the bridge constructor, and also, cast to
                // ICurrentUserFeatures, to the TextPostProcessor.
                global::DeepL.Models.Oidc.CurrentUserFeatures _local_213_2_8_255 = this.GetContainerInstanceCurrentUserFeatures_64_0();
                global::DeepL.Views.Ocr.DisplayScreenCaptureView _local_213_2_9_256 = this.GetContainerInstanceDisplayScreenCaptureView_221_0();
                global::DeepL.Models.Oidc.CurrentUser _local_213_2_10_257 = this.GetContainerInstanceCurrentUser_44_0();
                global::DeepL.Views.Oidc.DisplayOidcLogin _local_213_2_11_258 = this.GetContainerInstanceDisplayOidcLogin_77_0();
                global::DeepL.ViewModels.Browser.WebViewConfigurationProvider _local_213_2_12_259 = this.GetContainerInstanceWebViewConfigurationProvider_223_0();
                global::DeepL.Persistence.Option.Handling.DocTransConfigurationHandling _local_213_2_13_260 = this.GetContainerInstanceDocTransConfigurationHandling_321_0();
                // First of two Lazy pairs. The identity is not created now. Its factory runs on
                // the first Value access, possibly long after this method returned, and goes
                // through CreateICurrentIdentity_334_2 rather than the
                // GetContainerInstanceCurrentIdentity_76_0 call used further down.
                // Lazy<T>(Func<T>) uses ExecutionAndPublication mode, so the factory runs at most
                // once per Lazy, and an exception it throws is cached and rethrown on later Value
                // accesses.
                global::System.Lazy<global::DeepL.Models.Oidc.Api.ICurrentIdentity> currentIdentity_213_14_1_261 = new global::System.Lazy<global::DeepL.Models.Oidc.Api.ICurrentIdentity>(
                                                                                                                                                                                       () =>
                                                                                                                                                                                                       {
                                                                                                                                                                                                           // Each factory run owns its collections.
                                                                                                                                                                                                           // CreateICurrentIdentity_334_2 fills them and the
                                                                                                                                                                                                           // code below hands them to the container.
                                                                                                                                                                                                           global::System.Collections.Generic.List<object> transientScopeDisposalCreated_213_261_1 = new global::System.Collections.Generic.List<object>();
                                                                                                                                                                                                           global::System.Collections.Concurrent.ConcurrentStack<object> disposeCreated_213_261_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                                                                                                                                                                                           // Checked when Value is first read, since the
                                                                                                                                                                                                           // container may have been disposed between creating
                                                                                                                                                                                                           // the bridge and first using the identity.
                                                                                                                                                                                                           if (this.Disposed_1_2)
                                                                                                                                                                                                           {
                                                                                                                                                                                                               throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                                                                                                                                                                                                           }

                                                                                                                                                                                                           // Same guarded shape as the display factory in the
                                                                                                                                                                                                           // first method: count, create, recheck, register,
                                                                                                                                                                                                           // and route failures through the helper.
                                                                                                                                                                                                           try
                                                                                                                                                                                                           {
                                                                                                                                                                                                               // Raises the counter while the identity is built;
                                                                                                                                                                                                               // the factory's finally lowers it again.
                                                                                                                                                                                                               global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                                                                                                                                                                                                               // Builds the identity and records its disposables
                                                                                                                                                                                                               // into this run's collections. The result becomes
                                                                                                                                                                                                               // the Lazy's value.
                                                                                                                                                                                                               global::DeepL.Models.Oidc.Api.ICurrentIdentity _lambdaReturningLocal_213_261_1 = this.CreateICurrentIdentity_334_2(
                                                                                                                                                                                                                                                                                                                                                                 disposeCreated_213_261_1,
                                                                                                                                                                                                                                                                                                                                                                 transientScopeDisposalCreated_213_261_1);
                                                                                                                                                                                                               // Rechecked after creation. If the container was
                                                                                                                                                                                                               // disposed meanwhile, the catch passes the
                                                                                                                                                                                                               // collections to the disposal helper instead of
                                                                                                                                                                                                               // registering them.
                                                                                                                                                                                                               if (this.Disposed_1_2)
                                                                                                                                                                                                               {
                                                                                                                                                                                                                   throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                                                                                                                                                                                                               }

                                                                                                                                                                                                               // Registers the identity's disposal stack with the
                                                                                                                                                                                                               // container before the transient items are added
                                                                                                                                                                                                               // under the shared semaphore.
                                                                                                                                                                                                               this._disposal_1_5.Push(disposeCreated_213_261_1);
                                                                                                                                                                                                               // Shared with every other resolution that appends to
                                                                                                                                                                                                               // transientScopeDisposal_1_23.
                                                                                                                                                                                                               this.transientScopeDisposalLock_1_24.Wait();
                                                                                                                                                                                                               try
                                                                                                                                                                                                               {
                                                                                                                                                                                                                   this.transientScopeDisposal_1_23.AddRange(transientScopeDisposalCreated_213_261_1);
                                                                                                                                                                                                               }
                                                                                                                                                                                                               finally
                                                                                                                                                                                                               {
                                                                                                                                                                                                                   this.transientScopeDisposalLock_1_24.Release();
                                                                                                                                                                                                               }

                                                                                                                                                                                                               // Returned only after registration, so the value the
                                                                                                                                                                                                               // Lazy stores already has its disposables owned by
                                                                                                                                                                                                               // the container.
                                                                                                                                                                                                               return _lambdaReturningLocal_213_261_1;
                                                                                                                                                                                                           }
                                                                                                                                                                                                           catch (global::System.Exception e)
                                                                                                                                                                                                           {
                                                                                                                                                                                                               // Whatever the helper returns is thrown. Because of
                                                                                                                                                                                                               // the Lazy's mode, that same exception is replayed
                                                                                                                                                                                                               // on every later Value access of this Lazy.
                                                                                                                                                                                                               throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposeCreated_213_261_1, transientScopeDisposalCreated_213_261_1);
                                                                                                                                                                                                           }
                                                                                                                                                                                                           finally
                                                                                                                                                                                                           {
                                                                                                                                                                                                               // Restores the counter in all cases.
                                                                                                                                                                                                               // ReleaseDisposeAsync_0_21 follows, as after every
                                                                                                                                                                                                               // decrement.
                                                                                                                                                                                                               global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                                                                                                                                                                                               global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                                                                                                                                                                                           }
                                                                                                                                                                                                       });
                // Lazy IAppInfo built the same way through CreateIAppInfo_269_2. Together with the
                // identity Lazy above, it goes into the first Redactor. Neither factory runs until
                // something reads its Value.
                global::System.Lazy<global::DeepL.Models.App.IAppInfo> appInfo_213_14_2_262 = new global::System.Lazy<global::DeepL.Models.App.IAppInfo>(
                                                                                                                                                            () =>
                                                                                                                                                                            {
                                                                                                                                                                                global::System.Collections.Generic.List<object> transientScopeDisposalCreated_213_262_1 = new global::System.Collections.Generic.List<object>();
                                                                                                                                                                                global::System.Collections.Concurrent.ConcurrentStack<object> disposeCreated_213_262_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                                                                                                                                                                // Same disposed check at first Value access as in
                                                                                                                                                                                // the identity factory.
                                                                                                                                                                                if (this.Disposed_1_2)
                                                                                                                                                                                {
                                                                                                                                                                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                                                                                                                                                                                }

                                                                                                                                                                                try
                                                                                                                                                                                {
                                                                                                                                                                                    // Raises the counter while the app info is built;
                                                                                                                                                                                    // the factory's finally lowers it again.
                                                                                                                                                                                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                                                                                                                                                                                    // Builds the app info, recording its disposables in
                                                                                                                                                                                    // this run's own collections.
                                                                                                                                                                                    global::DeepL.Models.App.IAppInfo _lambdaReturningLocal_213_262_1 = this.CreateIAppInfo_269_2(
                                                                                                                                                                                                                                                                    disposeCreated_213_262_1,
                                                                                                                                                                                                                                                                    transientScopeDisposalCreated_213_262_1);
                                                                                                                                                                                    // Post-creation disposed check, as in every factory
                                                                                                                                                                                    // in these methods.
                                                                                                                                                                                    if (this.Disposed_1_2)
                                                                                                                                                                                    {
                                                                                                                                                                                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                                                                                                                                                                                    }

                                                                                                                                                                                    // Hands this run's disposal stack to the container,
                                                                                                                                                                                    // then adds its transient items to the shared list
                                                                                                                                                                                    // under the semaphore.
                                                                                                                                                                                    this._disposal_1_5.Push(disposeCreated_213_262_1);
                                                                                                                                                                                    this.transientScopeDisposalLock_1_24.Wait();
                                                                                                                                                                                    try
                                                                                                                                                                                    {
                                                                                                                                                                                        this.transientScopeDisposal_1_23.AddRange(transientScopeDisposalCreated_213_262_1);
                                                                                                                                                                                    }
                                                                                                                                                                                    finally
                                                                                                                                                                                    {
                                                                                                                                                                                        this.transientScopeDisposalLock_1_24.Release();
                                                                                                                                                                                    }

                                                                                                                                                                                    // Becomes the Lazy's stored value, after
                                                                                                                                                                                    // registration has succeeded.
                                                                                                                                                                                    return _lambdaReturningLocal_213_262_1;
                                                                                                                                                                                }
                                                                                                                                                                                catch (global::System.Exception e)
                                                                                                                                                                                {
                                                                                                                                                                                    // Failures are routed through the disposal helper,
                                                                                                                                                                                    // and the Lazy caches the thrown exception.
                                                                                                                                                                                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposeCreated_213_262_1, transientScopeDisposalCreated_213_262_1);
                                                                                                                                                                                }
                                                                                                                                                                                finally
                                                                                                                                                                                {
                                                                                                                                                                                    // Balances this factory's increment before the
                                                                                                                                                                                    // release call.
                                                                                                                                                                                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                                                                                                                                                                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                                                                                                                                                                }
                                                                                                                                                                            });
                // First Redactor, built from the two lazies above; it goes to the bridge
                // constructor. A second, separate Redactor with its own lazies is built further
                // down for the JavaScript logger. The two therefore never share identity or
                // app-info objects created by these factories.
                global::DeepL.Models.Redact.IRedactor _local_213_2_14_263 = new global::DeepL.Models.Redact.Redactor(currentIdentity_213_14_1_261, appInfo_213_14_2_262);
                // More dependencies resolved through GetContainerInstance getters. The clipboard
                // object is not passed to the bridge directly; it goes into the TextPaster only.
                global::DeepL.ViewModels.Dialogs.DisplayExternalSites _local_213_2_15_264 = this.GetContainerInstanceDisplayExternalSites_134_0();
                global::DeepL.ViewModels.Clipboard.ClipboardReaderWriter _local_213_2_16_265 = this.GetContainerInstanceClipboardReaderWriter_239_0();
                // NativeMethods and FooterTextProvider are created directly with new, so each
                // creation of a bridge gets its own. Neither is pushed onto the disposal
                // collections here.
                global::DeepL.Utilities.Native.INativeMethods _local_213_2_17_266 = new global::DeepL.Utilities.Native.NativeMethods();
                global::DeepL.Models.Browser.IFooterTextProvider _local_213_2_18_267 = new global::DeepL.Models.Browser.FooterTextProvider();
                // TextPostProcessor receives the user features through their interface type, plus
                // the footer provider created just above.
                global::DeepL.Models.Browser.ITextPostProcessor _local_213_2_19_268 = new global::DeepL.Models.Browser.TextPostProcessor(
                                                                                                                                           (global::DeepL.Models.Oidc.Api.ICurrentUserFeatures)_local_213_2_8_255,
                                                                                                                                           _local_213_2_18_267);
                // The logger is fetched once and reused for the paster decorator, the inner
                // paster, the JavaScript logger, the script formatter and the bridge's Logger
                // property.
                global::DeepL.Utilities.Logging.Logger _local_213_2_20_269 = this.GetContainerInstanceLogger_34_0();
                // The bridge's paster is the logging decorator, which wraps the inner TextPaster
                // and also receives the logger. The same clipboard object is passed twice and
                // fills two separate TextPaster parameters. The native methods, the post-processor
                // and the logger follow in that order.
                global::DeepL.Models.Browser.ITextPaster _local_213_2_21_270 = new global::DeepL.Models.Browser.TextPasterLoggingDecorator(
                                                                                                                                             new global::DeepL.Models.Browser.TextPaster(
                                                                                                                                                                                         _local_213_2_16_265,
                                                                                                                                                                                         _local_213_2_16_265,
                                                                                                                                                                                         _local_213_2_17_266,
                                                                                                                                                                                         _local_213_2_19_268,
                                                                                                                                                                                         _local_213_2_20_269),
                                                                                                                                             _local_213_2_20_269);
                // View, dialog and window dependencies for the bridge, each fetched from its
                // getter.
                global::DeepL.Views.Preferences.DisplayPreferencesView _local_213_2_22_271 = this.GetContainerInstanceDisplayPreferencesView_137_0();
                global::DeepL.Views.FeaturesModal.DisplayFeaturesModalView _local_213_2_23_272 = this.GetContainerInstanceDisplayFeaturesModalView_224_0();
                global::DeepL.ViewModels.FeaturesModal.FeaturesModalReadState _local_213_2_24_273 = this.GetContainerInstanceFeaturesModalReadState_225_0();
                global::DeepL.ViewModels.MainWindow.ManageMainWindow _local_213_2_25_274 = this.GetContainerInstanceManageMainWindow_51_0();
                // The CurrentIdentity from its getter goes straight to the bridge. This is a
                // separate path from the ICurrentIdentity lazies, which create through
                // CreateICurrentIdentity_334_2.
                global::DeepL.Models.Oidc.CurrentIdentity _local_213_2_26_275 = this.GetContainerInstanceCurrentIdentity_76_0();
                global::DeepL.ViewModels.Installer.InstallationDateProvider _local_213_2_27_276 = this.GetContainerInstanceInstallationDateProvider_159_0();
                global::DeepL.Models.Oidc.CurrentProCountryState _local_213_2_28_277 = this.GetContainerInstanceCurrentProCountryState_226_0();
                global::DeepL.Views.Oidc.DisplayOidcSignUp _local_213_2_29_278 = this.GetContainerInstanceDisplayOidcSignUp_231_0();
                // Window activation and minimized observers, passed as the last two constructor
                // arguments.
                global::DeepL.ViewModels.MainWindow.MainWindowActivationObserver _local_213_2_30_279 = this.GetContainerInstanceMainWindowActivationObserver_52_0();
                global::DeepL.ViewModels.MainWindow.MainWindowMinimizedObserver _local_213_2_31_280 = this.GetContainerInstanceMainWindowMinimizedObserver_232_0();
                // Fetched here but assigned through the FeatureUsageHistory property initializer,
                // not the constructor.
                global::DeepL.Persistence.FeatureUsageHistory.FeatureUsageHistory _local_213_2_32_281 = this.GetContainerInstanceFeatureUsageHistory_68_0();
                // Second Lazy pair, built exactly like the first. These are separate Lazy objects,
                // so their factories run independently, and a cached exception in one pair does
                // not affect the other.
                global::System.Lazy<global::DeepL.Models.Oidc.Api.ICurrentIdentity> currentIdentity_213_33_1_282 = new global::System.Lazy<global::DeepL.Models.Oidc.Api.ICurrentIdentity>(
                                                                                                                                                                                        () =>
                                                                                                                                                                                                        {
                                                                                                                                                                                                            // Separate collections for this factory's single
                                                                                                                                                                                                            // run.
                                                                                                                                                                                                            global::System.Collections.Generic.List<object> transientScopeDisposalCreated_213_282_1 = new global::System.Collections.Generic.List<object>();
                                                                                                                                                                                                            global::System.Collections.Concurrent.ConcurrentStack<object> disposeCreated_213_282_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                                                                                                                                                                                            // Disposed check at first Value access.
                                                                                                                                                                                                            if (this.Disposed_1_2)
                                                                                                                                                                                                            {
                                                                                                                                                                                                                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                                                                                                                                                                                                            }

                                                                                                                                                                                                            try
                                                                                                                                                                                                            {
                                                                                                                                                                                                                // Counter raised for the duration of this identity
                                                                                                                                                                                                                // creation.
                                                                                                                                                                                                                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                                                                                                                                                                                                                // The same creation method as the first identity
                                                                                                                                                                                                                // Lazy, called again for this Lazy.
                                                                                                                                                                                                                global::DeepL.Models.Oidc.Api.ICurrentIdentity _lambdaReturningLocal_213_282_1 = this.CreateICurrentIdentity_334_2(
                                                                                                                                                                                                                                                                                                                                                                  disposeCreated_213_282_1,
                                                                                                                                                                                                                                                                                                                                                                  transientScopeDisposalCreated_213_282_1);
                                                                                                                                                                                                                // Post-creation disposed check.
                                                                                                                                                                                                                if (this.Disposed_1_2)
                                                                                                                                                                                                                {
                                                                                                                                                                                                                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                                                                                                                                                                                                                }

                                                                                                                                                                                                                // Registers this identity's disposables with the
                                                                                                                                                                                                                // container.
                                                                                                                                                                                                                this._disposal_1_5.Push(disposeCreated_213_282_1);
                                                                                                                                                                                                                this.transientScopeDisposalLock_1_24.Wait();
                                                                                                                                                                                                                try
                                                                                                                                                                                                                {
                                                                                                                                                                                                                    this.transientScopeDisposal_1_23.AddRange(transientScopeDisposalCreated_213_282_1);
                                                                                                                                                                                                                }
                                                                                                                                                                                                                finally
                                                                                                                                                                                                                {
                                                                                                                                                                                                                    this.transientScopeDisposalLock_1_24.Release();
                                                                                                                                                                                                                }

                                                                                                                                                                                                                // Stored as this Lazy's value once registration has
                                                                                                                                                                                                                // succeeded.
                                                                                                                                                                                                                return _lambdaReturningLocal_213_282_1;
                                                                                                                                                                                                            }
                                                                                                                                                                                                            catch (global::System.Exception e)
                                                                                                                                                                                                            {
                                                                                                                                                                                                                // Failure path as in the first pair. The thrown
                                                                                                                                                                                                                // result is cached by this Lazy.
                                                                                                                                                                                                                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposeCreated_213_282_1, transientScopeDisposalCreated_213_282_1);
                                                                                                                                                                                                            }
                                                                                                                                                                                                            finally
                                                                                                                                                                                                            {
                                                                                                                                                                                                                // Counter restored, then the release call.
                                                                                                                                                                                                                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                                                                                                                                                                                                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                                                                                                                                                                                            }
                                                                                                                                                                                                        });
                // IAppInfo Lazy for the second Redactor. Its factory runs independently of the
                // first app-info Lazy.
                global::System.Lazy<global::DeepL.Models.App.IAppInfo> appInfo_213_33_2_283 = new global::System.Lazy<global::DeepL.Models.App.IAppInfo>(
                                                                                                                                                             () =>
                                                                                                                                                                             {
                                                                                                                                                                                 global::System.Collections.Generic.List<object> transientScopeDisposalCreated_213_283_1 = new global::System.Collections.Generic.List<object>();
                                                                                                                                                                                 global::System.Collections.Concurrent.ConcurrentStack<object> disposeCreated_213_283_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                                                                                                                                                                                 // Disposed check when Value is first read.
                                                                                                                                                                                 if (this.Disposed_1_2)
                                                                                                                                                                                 {
                                                                                                                                                                                     throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                                                                                                                                                                                 }

                                                                                                                                                                                 try
                                                                                                                                                                                 {
                                                                                                                                                                                     // Counter raised while this app info is built.
                                                                                                                                                                                     global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                                                                                                                                                                                     // The same creation method as the first app-info
                                                                                                                                                                                     // Lazy, with this run's own collections.
                                                                                                                                                                                     global::DeepL.Models.App.IAppInfo _lambdaReturningLocal_213_283_1 = this.CreateIAppInfo_269_2(
                                                                                                                                                                                                                                                                     disposeCreated_213_283_1,
                                                                                                                                                                                                                                                                     transientScopeDisposalCreated_213_283_1);
                                                                                                                                                                                     // Post-creation disposed check.
                                                                                                                                                                                     if (this.Disposed_1_2)
                                                                                                                                                                                     {
                                                                                                                                                                                         throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                                                                                                                                                                                     }

                                                                                                                                                                                     // Hands this run's disposables to the container.
                                                                                                                                                                                     this._disposal_1_5.Push(disposeCreated_213_283_1);
                                                                                                                                                                                     this.transientScopeDisposalLock_1_24.Wait();
                                                                                                                                                                                     try
                                                                                                                                                                                     {
                                                                                                                                                                                         this.transientScopeDisposal_1_23.AddRange(transientScopeDisposalCreated_213_283_1);
                                                                                                                                                                                     }
                                                                                                                                                                                     finally
                                                                                                                                                                                     {
                                                                                                                                                                                         this.transientScopeDisposalLock_1_24.Release();
                                                                                                                                                                                     }

                                                                                                                                                                                     return _lambdaReturningLocal_213_283_1;
                                                                                                                                                                                 }
                                                                                                                                                                                 catch (global::System.Exception e)
                                                                                                                                                                                 {
                                                                                                                                                                                     // Failure path; the Lazy caches the thrown
                                                                                                                                                                                     // exception.
                                                                                                                                                                                     throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposeCreated_213_283_1, transientScopeDisposalCreated_213_283_1);
                                                                                                                                                                                 }
                                                                                                                                                                                 finally
                                                                                                                                                                                 {
                                                                                                                                                                                     // Balances this factory's increment.
                                                                                                                                                                                     global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                                                                                                                                                                                     global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
                                                                                                                                                                                 }
                                                                                                                                                                             });
                // Second Redactor, used only as an argument of the JavaScript logger.
                global::DeepL.Models.Redact.IRedactor _local_213_2_33_284 = new global::DeepL.Models.Redact.Redactor(currentIdentity_213_33_1_282, appInfo_213_33_2_283);
                // Server information and run mode are fetched only for the JavaScript logger; the
                // bridge does not receive them directly.
                global::DeepL.ViewModels.Routing.ServerInformation _local_213_2_34_285 = this.GetContainerInstanceServerInformation_33_0();
                global::DeepL.Utilities.Environment.RunMode _local_213_2_35_286 = this.GetContainerInstanceRunMode_162_0();
                // JavaScriptLogger receives the shared logger, the second Redactor, the server
                // information and the run mode, in that order.
                global::DeepL.ViewModels.Browser.IJavaScriptLogger _local_213_2_36_287 = new global::DeepL.ViewModels.Browser.JavaScriptLogger(
                                                                                                                                                _local_213_2_20_269,
                                                                                                                                                _local_213_2_33_284,
                                                                                                                                                _local_213_2_34_285,
                                                                                                                                                _local_213_2_35_286);
                // Logger is set through an object initializer, which runs after the parameterless
                // constructor. The formatter's constructor therefore cannot see the logger.
                global::DeepL.ViewModels.Browser.IFunctionScriptFormatter _local_213_2_37_288 = new global::DeepL.ViewModels.Browser.FunctionScriptFormatter() { Logger = _local_213_2_20_269, };
                // Fetched for the UiTestManager property initializer.
                global::DeepL.Utilities.UiTest.UiTestManager _local_213_2_38_289 = this.GetContainerInstanceUiTestManager_97_0();
                // 22 constructor arguments plus five property initializers. The initializers run
                // after the constructor body returns, so FeatureUsageHistory, JavaScriptLogger,
                // Logger, FunctionScriptFormatter and UiTestManager are still unset while the
                // constructor runs. The first Redactor is the tenth argument and the decorated
                // paster the twelfth.
                global::DeepL.ViewModels.DocTrans.DocTransBridge _return = new global::DeepL.ViewModels.DocTrans.DocTransBridge(
                                                                                                                                _local_213_2_1_252,
                                                                                                                                _local_213_2_6_253,
                                                                                                                                _local_213_2_7_254,
                                                                                                                                _local_213_2_8_255,
                                                                                                                                _local_213_2_9_256,
                                                                                                                                _local_213_2_10_257,
                                                                                                                                _local_213_2_11_258,
                                                                                                                                _local_213_2_12_259,
                                                                                                                                _local_213_2_13_260,
                                                                                                                                _local_213_2_14_263,
                                                                                                                                _local_213_2_15_264,
                                                                                                                                _local_213_2_21_270,
                                                                                                                                _local_213_2_22_271,
                                                                                                                                _local_213_2_23_272,
                                                                                                                                _local_213_2_24_273,
                                                                                                                                _local_213_2_25_274,
                                                                                                                                _local_213_2_26_275,
                                                                                                                                _local_213_2_27_276,
                                                                                                                                _local_213_2_28_277,
                                                                                                                                _local_213_2_29_278,
                                                                                                                                _local_213_2_30_279,
                                                                                                                                _local_213_2_31_280) { FeatureUsageHistory = _local_213_2_32_281, JavaScriptLogger = _local_213_2_36_287, Logger = _local_213_2_20_269, FunctionScriptFormatter = _local_213_2_37_288, UiTestManager = _local_213_2_38_289 };
                // The single reference used both for the disposal stack and for the cache field.
                global::DeepL.ViewModels.DocTrans.DocTransBridge _lambdaReturnLocal_213_2 = _return;
                // Pushed before the disposed check. If that check throws, the catch passes a stack
                // that already contains the bridge to the disposal helper. On success, the stack
                // carries the bridge into the container's disposal stack.
                disposeCreated_213_1.Push(_lambdaReturnLocal_213_2);
                // If the container was disposed during construction, caching is aborted.
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.DocTrans.DocTransBridge\" instance anymore.");
                }

                // Makes the container responsible for disposing the bridge together with
                // everything else on its disposal stack.
                this._disposal_1_5.Push(disposeCreated_213_1);
                // The semaphore shared by every append to the transient-scope list.
                this.transientScopeDisposalLock_1_24.Wait();
                try
                {
                    // Adds this call's transient-scope items, if any, to the container's shared
                    // list.
                    this.transientScopeDisposal_1_23.AddRange(transientScopeDisposalCreated_213_1);
                }
                finally
                {
                    // Released in the finally so a failing AddRange cannot block other
                    // resolutions.
                    this.transientScopeDisposalLock_1_24.Release();
                }

                // Stored last. Any failure before this point leaves the field null, and the next
                // call rebuilds the bridge along with its directly created helpers.
                this._containerInstanceFieldDocTransBridge_1_250 = _lambdaReturnLocal_213_2;
            }
            catch (global::System.Exception e)
            {
                // The field stays null and the exception returned by the helper propagates.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposeCreated_213_1, transientScopeDisposalCreated_213_1);
            }
            finally
            {
                // Balances the increment on every path, including the late disposed throw.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                // Release call after the decrement.
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Releases the semaphore through the local copy, if one was taken.
            containerInstanceLock_1_251?.Release();
        }

        // Reached only after a successful creation. Later calls use the lock-free path and never
        // wait on this semaphore again.
        this._containerInstanceLock_1_251 = null;
        // Returns the bridge stored at the end of the try.
        return this._containerInstanceFieldDocTransBridge_1_250;
    }

    /// <summary>
    /// Returns the single Cultures, built on first use from the logger and the texts view model. It
    /// uses the same double-checked locking and disposal registration as the two methods above. The
    /// DocTransBridge method calls it while holding its own semaphore; this method waits on
    /// _containerInstanceLock_1_253, a different semaphore field.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "NotDisposedResource")]
    private global::DeepL.ViewModels.Localization.Cultures GetContainerInstanceCultures_220_0()
    {
        // Per-call tracking collections. Nothing is pushed onto the stack in this method, so the
        // stack registered later is empty.
        global::System.Collections.Generic.List<object> transientScopeDisposalCreated_220_1 = new global::System.Collections.Generic.List<object>();
        global::System.Collections.Concurrent.ConcurrentStack<object> disposeCreated_220_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
        // Lock-free check. Once Cultures has been stored, every caller, including the
        // DocTransBridge creation, returns here.
        if (!(this._containerInstanceFieldCultures_1_252 is null))
        {
            return this._containerInstanceFieldCultures_1_252;
        }

        // The semaphore is copied to a local so Release targets the object waited on, even after a
        // successful creation nulls the field.
        var containerInstanceLock_1_253 = this._containerInstanceLock_1_253;
        containerInstanceLock_1_253?.Wait();
        try
        {
            // Rechecked under the lock, so threads queued behind the creator return its instance.
            if (!(this._containerInstanceFieldCultures_1_252 is null))
            {
                return this._containerInstanceFieldCultures_1_252;
            }

            // Refuses creation after disposal, before the counter is raised.
            if (this.Disposed_1_2)
            {
                throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.Cultures\" instance anymore.");
            }

            try
            {
                // Raises the counter. When called during DocTransBridge creation, it goes from 1
                // to 2 here and back to 1 in this method's finally.
                global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                // The same logger getter that DocTransBridge calls for its logger.
                global::DeepL.Utilities.Logging.Logger _local_220_2_1_254 = this.GetContainerInstanceLogger_34_0();
                // The texts view model is the second constructor argument of Cultures.
                global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel _local_220_2_3_255 = this.GetContainerInstanceCurrentTextsViewModel_40_0();
                global::DeepL.ViewModels.Localization.Cultures _return = new global::DeepL.ViewModels.Localization.Cultures(
                                                                                                                            _local_220_2_1_254,
                                                                                                                            _local_220_2_3_255);
                // Post-construction disposed check. If it throws, Cultures is not cached.
                if (this.Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.Cultures\" instance anymore.");
                }

                // Registers this call's disposal stack with the container.
                this._disposal_1_5.Push(disposeCreated_220_1);
                // The semaphore shared with every other append to the transient-scope list.
                this.transientScopeDisposalLock_1_24.Wait();
                try
                {
                    this.transientScopeDisposal_1_23.AddRange(transientScopeDisposalCreated_220_1);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24.Release();
                }

                // Cached only after registration has succeeded.
                this._containerInstanceFieldCultures_1_252 = _return;
            }
            catch (global::System.Exception e)
            {
                // Failure path through the disposal helper; the field stays null for a later
                // retry.
                throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, disposeCreated_220_1, transientScopeDisposalCreated_220_1);
            }
            finally
            {
                // Balances the increment on every path.
                global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Releases the semaphore through the local copy, if one was taken.
            containerInstanceLock_1_253?.Release();
        }

        // Reached only after a successful creation; later callers never wait on this semaphore
        // again.
        this._containerInstanceLock_1_253 = null;
        // Returns the instance stored at the end of the try.
        return this._containerInstanceFieldCultures_1_252;
    }
}
