/*
 * Builds five container-wide objects on first request and caches each in a field. The objects are
 * a window display, an audio service, region info, a whitespace validator and a nudge display.
 * Each getter follows the same double-checked sequence: a lock-free read of the cache field, then
 * the per-object lock, a second read, a disposal check, construction, registration of the
 * collected disposal stack and transient list with the container, and only then the store into the
 * cache field. Every build raises the shared resolution counter and lowers it in a finally block
 * before calling the library release helper. Three getters hand their product factory delegates
 * that repeat the same guarded sequence on every call, each call with its own local stack and
 * list. After a successful build the lock field is set to null so later calls skip locking; a
 * failed build leaves both the cache and the lock in place.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using DeepL.Views.Localization;
using MrMeeseeks.DIE;


namespace DeepL.DI;

internal sealed partial class Container
{
    /// <summary>
    /// Returns one shared window display wired with a view-model factory, a view factory and the
    /// shared CurrentActiveWindow; the factories are only stored here and run their own guarded
    /// resolution each time the display later invokes them.
    /// </summary>
    private DeepL.Views.HiddenMenu.DisplayCreateWebExperimentOverrideWindow GetContainerInstanceDisplayCreateWebExperimentOverrideWindow_760_0()
    {
        // Per-resolution disposal stack and transient list; they go to the container on success or
        // to the exception handler on failure, and they are allocated even when the fast path
        // below returns at once.
        List<System.Object> transientDisposalList_762_0 = new List<System.Object>();
        ConcurrentStack<System.Object> currentStack_763_0 = new ConcurrentStack<System.Object>();
        
        // Lock-free fast path: a non-null field means an earlier call completed the build, so it
        // is returned without touching the lock or the resolution counter.
        if (this._containerInstanceFieldDisplayCreateWebExperimentOverrideWindow_1_604 is not null)
        {
            return _containerInstanceFieldDisplayCreateWebExperimentOverrideWindow_1_604;
        }
        
        // The lock field is nullable and is cleared after the first successful build, so a late
        // caller skips Wait here and Release in the finally. Example: threads A and B both miss
        // the fast path; A takes the lock and builds while B blocks here, and then B's second
        // check returns A's instance.
        this._containerInstanceLock_1_605
            ?.Wait();
        
        try
        {
            // The second check under the lock covers a thread that was waiting while another
            // finished the build; returning here happens before the counter is raised, so there is
            // nothing to balance.
            if (this._containerInstanceFieldDisplayCreateWebExperimentOverrideWindow_1_604 is not null)
            {
                return _containerInstanceFieldDisplayCreateWebExperimentOverrideWindow_1_604;
            }
            
            // This check sits outside the inner try, so its exception reaches the caller directly,
            // without the exception handler and without touching the resolution counter.
            if (Disposed_1_2 is true)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.DisplayCreateWebExperimentOverrideWindow\" instance anymore.");
            }
            
            try
            {
                // Marks a resolution as in flight; the decrement in the matching finally restores
                // the count whether construction succeeds or throws.
                Interlocked.Increment(ref resolutionCounter_1_21);
            
                DeepL.Views.HiddenMenu.DisplayCreateWebExperimentOverrideWindow displayCreateWebExperimentOverrideWindowLocal_764_0;
                {
                    // View-model factory. Every invocation starts a fresh resolution with its own
                    // local stack and list, checks disposal before and after the create call, and
                    // registers what was collected before returning.
                    Func<DeepL.ViewModels.HiddenMenu.Experiments.ICreateWebExperimentOverrideViewModel> funcDisplayCreateWebExperimentOverrideWindowField_764_0 =
                    () =>
                    {
                        List<System.Object> localTransientDisposalList_815_0 = new List<System.Object>();
                        ConcurrentStack<System.Object> localCurrentStack_816_0 = new ConcurrentStack<System.Object>();
                        // A call made after disposal fails here, before the counter is raised, so
                        // nothing has to be undone.
                        if (Disposed_1_2 is true)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.Experiments.ICreateWebExperimentOverrideViewModel\" instance anymore.");
                        }
                        
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                        
                            // The create method runs on every invocation of this delegate, so each
                            // request the display makes goes through a full resolution rather than
                            // reusing a cached view model.
                            global::DeepL.ViewModels.HiddenMenu.Experiments.ICreateWebExperimentOverrideViewModel iCreateWebExperimentOverrideViewModelLocal_401_0 = CreateICreateWebExperimentOverrideViewModel_827_2(localCurrentStack_816_0, localTransientDisposalList_815_0);
                            // Disposal may have begun while the create method ran; throwing inside
                            // the try sends the already collected stack and list to the exception
                            // handler instead of registering them with a disposed container.
                            if (Disposed_1_2 is true)
                            {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.Experiments.ICreateWebExperimentOverrideViewModel\" instance anymore.");
                            }
                            
                            // Adds this call's stack to the container's disposal collection, so
                            // anything the create method pushed is disposed with the container.
                            this._disposal_1_5.Push(localCurrentStack_816_0);
                            
                            // The transient list is shared between threads and guarded by this
                            // lock; the finally releases it even if AddRange throws, so other
                            // resolutions cannot be blocked.
                            this.transientScopeDisposalLock_1_24
                                .Wait();
                            
                            try
                            {
                                this.transientScopeDisposal_1_23
                                    .AddRange(localTransientDisposalList_815_0);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24
                                    .Release();
                            }
                            
                            // The result is returned only after both registrations have completed.
                            return iCreateWebExperimentOverrideViewModelLocal_401_0;
                        }
                        catch (global::System.Exception exception_817_0)
                        {
                            // The handler receives the exception together with this call's stack
                            // and list and returns the exception object that is then thrown to the
                            // caller.
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                                this,
                                exception_817_0,
                                localCurrentStack_816_0,
                                localTransientDisposalList_815_0);
                        }
                        finally
                        {
                            // Lowers the counter raised at the start of this call, then passes the
                            // disposed flag, the counter and the release handle to the library
                            // helper; this runs on success and failure alike.
                            Interlocked.Decrement(ref resolutionCounter_1_21);
            
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // View factory that takes a view model as its argument. It follows the same
                    // guarded sequence and passes the caller's view model through, so the caller
                    // decides which view model a new window receives.
                    Func<DeepL.ViewModels.HiddenMenu.Experiments.ICreateWebExperimentOverrideViewModel, DeepL.Views.HiddenMenu.CreateWebExperimentOverrideWindow> funcCreateWebExperimentOverrideWindowField_764_0 =
                    (DeepL.ViewModels.HiddenMenu.Experiments.ICreateWebExperimentOverrideViewModel iCreateWebExperimentOverrideViewModel_813_0) =>
                    {
                        List<System.Object> localTransientDisposalList_820_0 = new List<System.Object>();
                        ConcurrentStack<System.Object> localCurrentStack_821_0 = new ConcurrentStack<System.Object>();
                        if (Disposed_1_2 is true)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.CreateWebExperimentOverrideWindow\" instance anymore.");
                        }
                        
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                        
                            // The supplied view model goes to the create method unchanged; this
                            // delegate never resolves one itself.
                            DeepL.Views.HiddenMenu.CreateWebExperimentOverrideWindow createWebExperimentOverrideWindowLocal_491_0 = CreateCreateWebExperimentOverrideWindow_828_3(iCreateWebExperimentOverrideViewModel_813_0, localCurrentStack_821_0, localTransientDisposalList_820_0);
                            if (Disposed_1_2 is true)
                            {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.CreateWebExperimentOverrideWindow\" instance anymore.");
                            }
                            
                            // Registered separately from the outer resolution, because this runs
                            // later, whenever the display asks for a window.
                            this._disposal_1_5.Push(localCurrentStack_821_0);
                            
                            this.transientScopeDisposalLock_1_24
                                .Wait();
                            
                            try
                            {
                                this.transientScopeDisposal_1_23
                                    .AddRange(localTransientDisposalList_820_0);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24
                                    .Release();
                            }
                            
                            return createWebExperimentOverrideWindowLocal_491_0;
                        }
                        catch (global::System.Exception exception_822_0)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                                this,
                                exception_822_0,
                                localCurrentStack_821_0,
                                localTransientDisposalList_820_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
            
                            // Balances the increment above for this window request only; the
                            // counter for the outer build was already lowered when the display was
                            // cached.
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Comes from another cached getter while this method's lock is still held, so
                    // that getter's lock is taken nested inside this one.
                    DeepL.Views.MainWindow.CurrentActiveWindow currentActiveWindowLocal_764_0 = GetContainerInstanceCurrentActiveWindow_121_0();
                    // Dependencies are set through an object initializer. The factories are
                    // stored, not called, so building the display creates neither a view model nor
                    // a window.
                    displayCreateWebExperimentOverrideWindowLocal_764_0 =
                    new DeepL.Views.HiddenMenu.DisplayCreateWebExperimentOverrideWindow(){ViewModelFactory = funcDisplayCreateWebExperimentOverrideWindowField_764_0, ViewFactory = funcCreateWebExperimentOverrideWindowField_764_0, CurrentActiveWindow = currentActiveWindowLocal_764_0};
                }
                
                // Checked again after construction because disposal can begin while dependencies
                // are built; since this throw is inside the try, it passes through the catch with
                // the outer stack and list.
                if (Disposed_1_2 is true)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.DisplayCreateWebExperimentOverrideWindow\" instance anymore.");
                }
                
                // Nothing in this method pushes onto the outer stack, so it reaches the disposal
                // collection empty, and the display object is not registered for disposal here.
                this._disposal_1_5.Push(currentStack_763_0);
                
                this.transientScopeDisposalLock_1_24
                    .Wait();
                
                try
                {
                    this.transientScopeDisposal_1_23
                        .AddRange(transientDisposalList_762_0);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24
                        .Release();
                }
                
                // Assigned only after registration; if any step above throws, the field stays null
                // and the next call repeats the whole build.
                _containerInstanceFieldDisplayCreateWebExperimentOverrideWindow_1_604
                    = displayCreateWebExperimentOverrideWindowLocal_764_0;
            }
            catch (global::System.Exception exception_765_0)
            {
                // On failure the outer stack and list go to the handler, and the lock field is not
                // cleared, because control never reaches the statement after the outer try.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                    this,
                    exception_765_0,
                    currentStack_763_0,
                    transientDisposalList_762_0);
            }
            finally
            {
                // Balances the increment at the start of the inner try; the early return and the
                // disposal throw above it happen before the increment and skip this block.
                Interlocked.Decrement(ref resolutionCounter_1_21);
            
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            // Release also goes through the null-conditional; on the success path the field is
            // still set here, because it is cleared only after this finally.
            this._containerInstanceLock_1_605
                ?.Release();
        }
        
        // Reached only when a build completed without throwing; the early return inside the try
        // skips it. From now on the fast path answers every call and the lock is no longer used.
        _containerInstanceLock_1_605 = null;
        return _containerInstanceFieldDisplayCreateWebExperimentOverrideWindow_1_604;
    }
    
    /// <summary>
    /// Returns the single audio service, built with two factories that take arguments: one turns
    /// capture info into an NAudioCapture, and the other wraps an MMDevice in an NAudioDevice.
    /// Unlike the window display, the service object itself is put on the disposal stack.
    /// </summary>
    private Utilities.Audio.NAudioService GetContainerInstanceNAudioService_761_0()
    {
        List<System.Object> transientDisposalList_761_0 = new List<System.Object>();
        ConcurrentStack<System.Object> currentStack_761_0 = new ConcurrentStack<System.Object>();
        
        if (this._containerInstanceFieldNAudioService_1_606 is not null)
        {
            return _containerInstanceFieldNAudioService_1_606;
        }
        
        this._containerInstanceLock_1_607
            ?.Wait();
        
        try
        {
            if (this._containerInstanceFieldNAudioService_1_606 is not null)
            {
                return _containerInstanceFieldNAudioService_1_606;
            }
            
            if (Disposed_1_2 is true)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Audio.NAudioService\" instance anymore.");
            }
            
            try
            {
                Interlocked.Increment(ref resolutionCounter_1_21);
            
                Utilities.Audio.NAudioService nAudioServiceLocal_761_0;
                {
                    // Capture factory: each call runs the create method with the given capture
                    // info under its own local stack and list, so each capture's disposables are
                    // registered separately.
                    Func<DeepL.Utilities.Audio.NAudioCaptureInfo, DeepL.Utilities.Audio.NAudioCapture> funcNAudioCaptureField_761_0 =
                    (DeepL.Utilities.Audio.NAudioCaptureInfo nAudioCaptureInfo_814_0) =>
                    {
                        List<System.Object> localTransientDisposalList_832_0 = new List<System.Object>();
                        ConcurrentStack<System.Object> localCurrentStack_833_0 = new ConcurrentStack<System.Object>();
                        if (Disposed_1_2 is true)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Audio.NAudioCapture\" instance anymore.");
                        }
                        
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                        
                            // The capture info is passed through as given; disposal is checked
                            // again right after, because the create method may finish while the
                            // container is being torn down.
                            global::DeepL.Utilities.Audio.NAudioCapture nAudioCaptureLocal_403_0 = CreateNAudioCapture_829_3(nAudioCaptureInfo_814_0, localCurrentStack_833_0, localTransientDisposalList_832_0);
                            if (Disposed_1_2 is true)
                            {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Audio.NAudioCapture\" instance anymore.");
                            }
                            
                            // Entries accumulate in the container's disposal collection with every
                            // capture the service requests.
                            this._disposal_1_5.Push(localCurrentStack_833_0);
                            
                            this.transientScopeDisposalLock_1_24
                                .Wait();
                            
                            try
                            {
                                this.transientScopeDisposal_1_23
                                    .AddRange(localTransientDisposalList_832_0);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24
                                    .Release();
                            }
                            
                            return nAudioCaptureLocal_403_0;
                        }
                        catch (global::System.Exception exception_834_0)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                                this,
                                exception_834_0,
                                localCurrentStack_833_0,
                                localTransientDisposalList_832_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
            
                            // Runs after each capture request, whether it succeeded or threw.
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Device factory with the same guarded sequence, passing the MMDevice through.
                    // A wrapper completed after disposal began goes to the exception handler
                    // instead of being returned.
                    Func<NAudio.CoreAudioApi.MMDevice, DeepL.Utilities.Audio.NAudioDevice> funcNAudioDeviceField_761_0 =
                    (NAudio.CoreAudioApi.MMDevice mMDevice_815_0) =>
                    {
                        List<System.Object> localTransientDisposalList_835_0 = new List<System.Object>();
                        ConcurrentStack<System.Object> localCurrentStack_836_0 = new ConcurrentStack<System.Object>();
                        if (Disposed_1_2 is true)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Audio.NAudioDevice\" instance anymore.");
                        }
                        
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                        
                            // The MMDevice argument is passed through unchanged; this factory does
                            // not pick or open a device itself.
                            global::DeepL.Utilities.Audio.NAudioDevice nAudioDeviceLocal_404_0 = CreateNAudioDevice_830_3(mMDevice_815_0, localCurrentStack_836_0, localTransientDisposalList_835_0);
                            if (Disposed_1_2 is true)
                            {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Audio.NAudioDevice\" instance anymore.");
                            }
                            
                            this._disposal_1_5.Push(localCurrentStack_836_0);
                            
                            this.transientScopeDisposalLock_1_24
                                .Wait();
                            
                            try
                            {
                                this.transientScopeDisposal_1_23
                                    .AddRange(localTransientDisposalList_835_0);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24
                                    .Release();
                            }
                            
                            // Returned only after the local stack and list for this device are
                            // registered.
                            return nAudioDeviceLocal_404_0;
                        }
                        catch (global::System.Exception exception_837_0)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                                this,
                                exception_837_0,
                                localCurrentStack_836_0,
                                localTransientDisposalList_835_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
            
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // Both factories go to the constructor; neither runs until the service invokes
                    // it.
                    nAudioServiceLocal_761_0 =
                    new Utilities.Audio.NAudioService(funcNAudioCaptureField_761_0, funcNAudioDeviceField_761_0);
                }
                
                // The service goes onto this resolution's stack, which is pushed into the
                // container's disposal collection below, so the container will dispose the
                // service. On failure, the stack holding it goes to the exception handler instead.
                currentStack_761_0.Push(nAudioServiceLocal_761_0);
                
                // If disposal began during construction, the service already on the stack is
                // handed to the exception handler rather than cached.
                if (Disposed_1_2 is true)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Audio.NAudioService\" instance anymore.");
                }
                
                this._disposal_1_5.Push(currentStack_761_0);
                
                this.transientScopeDisposalLock_1_24
                    .Wait();
                
                try
                {
                    this.transientScopeDisposal_1_23
                        .AddRange(transientDisposalList_761_0);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24
                        .Release();
                }
                
                // Stored only after the stack that holds the service has been registered.
                _containerInstanceFieldNAudioService_1_606
                    = nAudioServiceLocal_761_0;
            }
            catch (global::System.Exception exception_761_18)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                    this,
                    exception_761_18,
                    currentStack_761_0,
                    transientDisposalList_761_0);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
            
                // Balances the increment made before the factories and the service were created.
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            this._containerInstanceLock_1_607
                ?.Release();
        }
        
        // Dropped only after a successful first build; a failed one keeps the lock so a retry is
        // serialised again.
        _containerInstanceLock_1_607 = null;
        return _containerInstanceFieldNAudioService_1_606;
    }
    
    /// <summary>
    /// Returns the single CurrentRegionInfo, built with its parameterless constructor and no
    /// dependencies. It goes through the same lock, counter and registration steps as the other
    /// getters.
    /// </summary>
    private CurrentRegionInfo GetContainerInstanceCurrentRegionInfo_764_0()
    {
        List<System.Object> transientDisposalList_764_0 = new List<System.Object>();
        ConcurrentStack<System.Object> currentStack_764_0 = new ConcurrentStack<System.Object>();
        
        if (this._containerInstanceFieldCurrentRegionInfo_1_608 is not null)
        {
            return _containerInstanceFieldCurrentRegionInfo_1_608;
        }
        
        this._containerInstanceLock_1_609
            ?.Wait();
        
        try
        {
            if (this._containerInstanceFieldCurrentRegionInfo_1_608 is not null)
            {
                return _containerInstanceFieldCurrentRegionInfo_1_608;
            }
            
            if (Disposed_1_2 is true)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Localization.CurrentRegionInfo\" instance anymore.");
            }
            
            try
            {
                Interlocked.Increment(ref resolutionCounter_1_21);
            
                // Any exception from this constructor is caught below and routed to the exception
                // handler with the still-empty stack and list.
                CurrentRegionInfo currentRegionInfoLocal_764_0 = new CurrentRegionInfo()
                ;
                
                // Checked after construction because disposal may begin between the first check
                // and here.
                if (Disposed_1_2 is true)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Localization.CurrentRegionInfo\" instance anymore.");
                }
                
                // The stack and list registered here are empty; the region info itself is not
                // pushed, so this method does not put it in the container's disposal collection.
                this._disposal_1_5.Push(currentStack_764_0);
                
                this.transientScopeDisposalLock_1_24
                    .Wait();
                
                try
                {
                    this.transientScopeDisposal_1_23
                        .AddRange(transientDisposalList_764_0);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24
                        .Release();
                }
                
                // Cached only after registration; a throw above leaves the field null for the next
                // call.
                _containerInstanceFieldCurrentRegionInfo_1_608
                    = currentRegionInfoLocal_764_0;
            }
            catch (global::System.Exception exception_783_0)
            {
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                    this,
                    exception_783_0,
                    currentStack_764_0,
                    transientDisposalList_764_0);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
            
                // Runs on success and failure alike, so the in-flight count returns to its earlier
                // value.
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            this._containerInstanceLock_1_609
                ?.Release();
        }
        
        _containerInstanceLock_1_609 = null;
        return _containerInstanceFieldCurrentRegionInfo_1_608;
    }
    
    /// <summary>
    /// Returns the single validator. The view-model argument plays no part in the build, so every
    /// caller gets the same cached validator whichever view model it passes, including the first
    /// caller.
    /// </summary>
    private ViewModels.Helper.Valiation.StringNotWhitespaceValidator GetContainerInstanceStringNotWhitespaceValidator_782_1(ViewModels.Preferences.IPreferencesViewModel iPreferencesViewModel_782_0)
    {
        List<System.Object> transientDisposalList_782_0 = new List<System.Object>();
        ConcurrentStack<System.Object> currentStack_782_0 = new ConcurrentStack<System.Object>();
        
        if (this._containerInstanceFieldStringNotWhitespaceValidator_1_610 is not null)
        {
            return _containerInstanceFieldStringNotWhitespaceValidator_1_610;
        }
        
        this._containerInstanceLock_1_611
            ?.Wait();
        
        try
        {
            if (this._containerInstanceFieldStringNotWhitespaceValidator_1_610 is not null)
            {
                return _containerInstanceFieldStringNotWhitespaceValidator_1_610;
            }
            
            if (Disposed_1_2 is true)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Helper.Valiation.StringNotWhitespaceValidator\" instance anymore.");
            }
            
            try
            {
                Interlocked.Increment(ref resolutionCounter_1_21);
            
                // The texts view model comes from another cached getter while this lock is held;
                // if that getter throws, control goes to the catch below and this cache stays
                // empty.
                MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModelLocal_784_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
                // Wired through an object initializer, so the validator has its texts dependency
                // before it is cached.
                ViewModels.Helper.Valiation.StringNotWhitespaceValidator stringNotWhitespaceValidatorLocal_782_0 = new ViewModels.Helper.Valiation.StringNotWhitespaceValidator(){CurrentTextsViewModel = currentTextsViewModelLocal_784_0}
                ;
                
                if (Disposed_1_2 is true)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Helper.Valiation.StringNotWhitespaceValidator\" instance anymore.");
                }
                
                // Nothing is pushed onto this stack, so the validator is not placed in the
                // container's disposal collection by this method.
                this._disposal_1_5.Push(currentStack_782_0);
                
                this.transientScopeDisposalLock_1_24
                    .Wait();
                
                try
                {
                    this.transientScopeDisposal_1_23
                        .AddRange(transientDisposalList_782_0);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24
                        .Release();
                }
                
                // Stored only after registration; later callers take the fast path.
                _containerInstanceFieldStringNotWhitespaceValidator_1_610
                    = stringNotWhitespaceValidatorLocal_782_0;
            }
            catch (global::System.Exception exception_782_14)
            {
                // Failure path: the empty stack and list go to the handler, and both the cache and
                // the lock stay in place for a retry.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                    this,
                    exception_782_14,
                    currentStack_782_0,
                    transientDisposalList_782_0);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
            
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            this._containerInstanceLock_1_611
                ?.Release();
        }
        
        _containerInstanceLock_1_611 = null;
        return _containerInstanceFieldStringNotWhitespaceValidator_1_610;
    }
    
    /// <summary>
    /// Returns the single nudge display helper, built from a nudge-display factory without
    /// parameters and the shared scheduler owner. As with the validator, the view-model argument
    /// does not affect what is built or returned.
    /// </summary>
    private DeepL.Views.MiniDeepL.QuickWrite.Nudge.DisplayQuickWriteNudge GetContainerInstanceDisplayQuickWriteNudge_823_1(DeepL.ViewModels.MiniDeepL.IMiniDeepLViewModel iMiniDeepLViewModel_823_0)
    {
        List<System.Object> transientDisposalList_823_0 = new List<System.Object>();
        ConcurrentStack<System.Object> currentStack_823_0 = new ConcurrentStack<System.Object>();
        
        if (this._containerInstanceFieldDisplayQuickWriteNudge_1_612 is not null)
        {
            return _containerInstanceFieldDisplayQuickWriteNudge_1_612;
        }
        
        this._containerInstanceLock_1_613
            ?.Wait();
        
        try
        {
            if (this._containerInstanceFieldDisplayQuickWriteNudge_1_612 is not null)
            {
                return _containerInstanceFieldDisplayQuickWriteNudge_1_612;
            }
            
            if (Disposed_1_2 is true)
            {
                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.DisplayQuickWriteNudge\" instance anymore.");
            }
            
            try
            {
                Interlocked.Increment(ref resolutionCounter_1_21);
            
                DeepL.Views.MiniDeepL.QuickWrite.Nudge.DisplayQuickWriteNudge displayQuickWriteNudgeLocal_824_0;
                {
                    // Nudge factory: each call runs the create method again under a fresh local
                    // stack and list and registers them, so repeated calls add more entries to the
                    // container's disposal collection.
                    Func<DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay> funcDisplayQuickWriteNudgeField_824_0 =
                    () =>
                    {
                        List<System.Object> localTransientDisposalList_860_0 = new List<System.Object>();
                        ConcurrentStack<System.Object> localCurrentStack_861_0 = new ConcurrentStack<System.Object>();
                        if (Disposed_1_2 is true)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay\" instance anymore.");
                        }
                        
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                        
                            // Disposal is checked both before and after this call; an instance
                            // whose creation ended after disposal began is passed to the exception
                            // handler, not returned.
                            DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay quickWriteNudgeDisplayLocal_574_0 = CreateQuickWriteNudgeDisplay_860_2(localCurrentStack_861_0, localTransientDisposalList_860_0);
                            if (Disposed_1_2 is true)
                            {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay\" instance anymore.");
                            }
                            
                            this._disposal_1_5.Push(localCurrentStack_861_0);
                            
                            this.transientScopeDisposalLock_1_24
                                .Wait();
                            
                            try
                            {
                                this.transientScopeDisposal_1_23
                                    .AddRange(localTransientDisposalList_860_0);
                            }
                            finally
                            {
                                this.transientScopeDisposalLock_1_24
                                    .Release();
                            }
                            
                            return quickWriteNudgeDisplayLocal_574_0;
                        }
                        catch (global::System.Exception exception_862_0)
                        {
                            throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                                this,
                                exception_862_0,
                                localCurrentStack_861_0,
                                localTransientDisposalList_860_0);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
            
                            // Runs after each nudge request, so the in-flight count returns to its
                            // value before the request.
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    };
                    // The scheduler owner comes from its own cached getter, nested under this
                    // method's lock, and goes to the constructor together with the factory.
                    DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwnerLocal_824_0 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    displayQuickWriteNudgeLocal_824_0 =
                    new DeepL.Views.MiniDeepL.QuickWrite.Nudge.DisplayQuickWriteNudge(funcDisplayQuickWriteNudgeField_824_0, dispatcherSchedulerOwnerLocal_824_0);
                }
                
                // Checked after construction because disposal can begin while the scheduler owner
                // is being resolved.
                if (Disposed_1_2 is true)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.DisplayQuickWriteNudge\" instance anymore.");
                }
                
                // The outer stack stays empty, so this method does not put the nudge display
                // helper itself in the disposal collection.
                this._disposal_1_5.Push(currentStack_823_0);
                
                this.transientScopeDisposalLock_1_24
                    .Wait();
                
                try
                {
                    this.transientScopeDisposal_1_23
                        .AddRange(transientDisposalList_823_0);
                }
                finally
                {
                    this.transientScopeDisposalLock_1_24
                        .Release();
                }
                
                // Cached only after registration; a throw anywhere above leaves the field null so
                // the next call builds again.
                _containerInstanceFieldDisplayQuickWriteNudge_1_612
                    = displayQuickWriteNudgeLocal_824_0;
            }
            catch (global::System.Exception exception_824_20)
            {
                // The handler gets the outer stack and list, and the lock is kept because the
                // statement that clears it is never reached.
                throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
                    this,
                    exception_824_20,
                    currentStack_823_0,
                    transientDisposalList_823_0);
            }
            finally
            {
                Interlocked.Decrement(ref resolutionCounter_1_21);
            
                DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
            }
        }
        finally
        {
            this._containerInstanceLock_1_613
                ?.Release();
        }
        
        // Clearing the lock is the last step of a successful first build; after it, every call is
        // answered by the fast path.
        _containerInstanceLock_1_613 = null;
        return _containerInstanceFieldDisplayQuickWriteNudge_1_612;
    }
}
