/*
 * Lazily builds and caches one shared instance each of a Sentry trace-data enricher, a Tesseract
 * text detector, a screen size helper and a hidden-menu display for the container. Each getter
 * follows the same sequence: a lock-free read of its cache field, a per-instance semaphore with a
 * second read, a disposed check, construction with dependencies from other getters, a second
 * disposed check, registration of disposables, and then publishing the field and dropping the
 * semaphore. A shared counter of in-progress resolutions is raised around every construction and
 * lowered in a finally, after which DisposeUtility_0_0 is called with the disposed state. The two
 * TesseractTextDetector getters share one field and one semaphore, so both hand out the same
 * object.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using MrMeeseeks.DIE;
using DeepL.Utilities.Native;
using DeepL.Views.Ocr;

namespace DeepL.DI
{
    internal sealed partial class Container : IDisposableRange_0_9, Container.ITransientScope_1_27
    {
        /// <summary>
        /// Returns the single TraceDataSentryEventEnricher held by this container, creating it on
        /// first use with the buffer from GetContainerInstanceTraceDataBuffer_554_0.
        /// </summary>
        private global::DeepL.Rpc.Interceptors.TraceDataSentryEventEnricher GetContainerInstanceTraceDataSentryEventEnricher_464_0()
        {
            // Collects disposables for this one resolution. The list is merged into
            // transientScopeDisposal_1_23 and the stack is pushed onto _disposal_1_5, and both go
            // to the error handler if construction fails.
            var transientDisposal = new List<global::System.Object>();
            var transientDisposalStack = new ConcurrentStack<object>();
            // Fast path without locking: once the field has been set, it is returned directly.
            if (_containerInstanceFieldTraceDataSentryEventEnricher_1_456 is not null)
                return _containerInstanceFieldTraceDataSentryEventEnricher_1_456;
            // Copied into a local because a successful creator sets the field to null afterwards,
            // and threads already waiting must still release the same semaphore they waited on. If
            // the field is already null, creation has finished and the wait is skipped.
            var containerInstanceLock_1_457 = _containerInstanceLock_1_457;
            containerInstanceLock_1_457?.Wait();
            try
            {
                // Second check inside the lock, so a thread that waited while another thread built
                // the instance returns that instance instead of building another one.
                if (_containerInstanceFieldTraceDataSentryEventEnricher_1_456 is not null)
                    return _containerInstanceFieldTraceDataSentryEventEnricher_1_456;
                // A disposed container refuses to create new instances, even ones it has never
                // built.
                if (Disposed_1_2)
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Interceptors.TraceDataSentryEventEnricher\" instance anymore.");
                try
                {
                    // Counts this resolution as in progress. The finally block lowers the counter
                    // again whether construction succeeds or throws.
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var localInstance = new global::DeepL.Rpc.Interceptors.TraceDataSentryEventEnricher((global::DeepL.Rpc.Interceptors.ITraceDataBuffer)GetContainerInstanceTraceDataBuffer_554_0());
                    // Checked again because the container may have been disposed while the
                    // constructor and its dependency ran. Throwing here routes to the catch
                    // instead of publishing the instance.
                    if (Disposed_1_2)
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Interceptors.TraceDataSentryEventEnricher\" instance anymore.");
                    // Registers this resolution's stack with the container's disposal stack before
                    // the instance becomes visible to other callers.
                    _disposal_1_5.Push(transientDisposalStack);
                    // transientScopeDisposal_1_23 is shared across resolutions, so appending to it
                    // happens under its own semaphore. The semaphore is released in the finally
                    // even if AddRange throws.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Published only after registration succeeds. A failure anywhere above leaves
                    // the field null and the semaphore in place, so a later call can try again.
                    _containerInstanceFieldTraceDataSentryEventEnricher_1_456 = localInstance;
                }
                catch (Exception e)
                {
                    // Passes the container, the original exception and this resolution's
                    // disposables to DisposeUtility_0_0, then throws the exception that method
                    // returns.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, transientDisposalStack, transientDisposal);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Runs after every resolution, on success or failure, with the disposed flag,
                    // the counter just lowered and releaseDisposeAsync_1_22.
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the local copy of the semaphore, letting waiting threads proceed to the
                // second check.
                containerInstanceLock_1_457?.Release();
            }

            // Reached only when this call went through the locked section without returning early
            // or throwing, which means it just created the instance. From then on, callers see a
            // null lock and the ?. calls skip waiting.
            _containerInstanceLock_1_457 = null;
            // Returns the field, because localInstance is out of scope here.
            return _containerInstanceFieldTraceDataSentryEventEnricher_1_456;
        }
        
        /// <summary>
        /// Returns the shared TesseractTextDetector, building it on first call from the Tesseract
        /// utilities, supported OCR languages, file system and logger getters.
        /// </summary>
        private global::DeepL.Views.Ocr.TesseractTextDetector GetContainerInstanceTesseractTextDetector_473_1(global::DeepL.ViewModels.Ocr.IScreenCaptureViewModel iScreenCaptureViewModel_473_0)
        {
            var transientDisposal = new List<global::System.Object>();
            var transientDisposalStack = new ConcurrentStack<object>();
            if (_containerInstanceFieldTesseractTextDetector_1_458 is not null)
                return _containerInstanceFieldTesseractTextDetector_1_458;
            // Same semaphore field as GetContainerInstanceTesseractTextDetector_741_0, so the two
            // entry points cannot build two detectors at the same time.
            var containerInstanceLock_1_459 = _containerInstanceLock_1_459;
            containerInstanceLock_1_459?.Wait();
            try
            {
                if (_containerInstanceFieldTesseractTextDetector_1_458 is not null)
                    return _containerInstanceFieldTesseractTextDetector_1_458;
                if (Disposed_1_2)
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Ocr.TesseractTextDetector\" instance anymore.");
                
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // Dependencies are fetched in this order before construction. If any getter
                    // throws, the catch handles this resolution with whatever has been collected
                    // so far.
                    var cachedInstanceContainerInstanceTesseractUtils_422_0 = GetContainerInstanceTesseractUtils_422_0();
                    var cachedInstanceContainerInstanceSupportedOcrLanguages_330_0 = GetContainerInstanceSupportedOcrLanguages_330_0();
                    var cachedInstanceContainerInstanceFileSystem_106_0 = GetContainerInstanceFileSystem_106_0();
                    var cachedInstanceContainerInstanceLogger_34_0 = GetContainerInstanceLogger_34_0();
                    var localInstance = new global::DeepL.Views.Ocr.TesseractTextDetector((global::DeepL.Views.Ocr.ITesseractUtils)cachedInstanceContainerInstanceTesseractUtils_422_0, (global::DeepL.ViewModels.Ocr.ISupportedOcrLanguages)cachedInstanceContainerInstanceSupportedOcrLanguages_330_0, (global::DeepL.Utilities.FileSystem.IFileSystem)cachedInstanceContainerInstanceFileSystem_106_0, (global::DeepL.Utilities.Logging.ILogger)cachedInstanceContainerInstanceLogger_34_0);
                    // Unlike the enricher, the detector itself is pushed onto this resolution's
                    // stack. It therefore becomes part of what goes to _disposal_1_5, and to the
                    // error handler if a later step throws.
                    transientDisposalStack.Push(localInstance);
                    // If disposal began during construction, this throw sends the already-stacked
                    // detector to the catch.
                    if (Disposed_1_2)
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Ocr.TesseractTextDetector\" instance anymore.");
                    _disposal_1_5.Push(transientDisposalStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Fills the field shared with the other TesseractTextDetector getter, which
                    // will return this object from then on.
                    _containerInstanceFieldTesseractTextDetector_1_458 = localInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, transientDisposalStack, transientDisposal);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_459?.Release();
            }

            // Clears the lock shared with GetContainerInstanceTesseractTextDetector_741_0, so that
            // getter also takes the lock-free path from now on.
            _containerInstanceLock_1_459 = null;
            return _containerInstanceFieldTesseractTextDetector_1_458;
        }
        
        /// <summary>
        /// Parameterless entry to the same cached TesseractTextDetector. Whichever of the two
        /// getters runs first creates it, and the other returns it.
        /// </summary>
        private global::DeepL.Views.Ocr.TesseractTextDetector GetContainerInstanceTesseractTextDetector_741_0()
        {
            var transientDisposal = new List<global::System.Object>();
            var transientDisposalStack = new ConcurrentStack<object>();
            if (_containerInstanceFieldTesseractTextDetector_1_458 is not null)
                return _containerInstanceFieldTesseractTextDetector_1_458;
            var containerInstanceLock_1_459 = _containerInstanceLock_1_459;
            containerInstanceLock_1_459?.Wait();
            try
            {
                // A thread blocked here while the other getter was building the detector returns
                // that detector.
                if (_containerInstanceFieldTesseractTextDetector_1_458 is not null)
                    return _containerInstanceFieldTesseractTextDetector_1_458;
                if (Disposed_1_2)
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Ocr.TesseractTextDetector\" instance anymore.");
                
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var cachedInstanceContainerInstanceTesseractUtils_422_0 = GetContainerInstanceTesseractUtils_422_0();
                    var cachedInstanceContainerInstanceSupportedOcrLanguages_330_0 = GetContainerInstanceSupportedOcrLanguages_330_0();
                    var cachedInstanceContainerInstanceFileSystem_106_0 = GetContainerInstanceFileSystem_106_0();
                    var cachedInstanceContainerInstanceLogger_34_0 = GetContainerInstanceLogger_34_0();
                    // Built with the same four dependencies, in the same order, as the other
                    // getter.
                    var localInstance = new global::DeepL.Views.Ocr.TesseractTextDetector((global::DeepL.Views.Ocr.ITesseractUtils)cachedInstanceContainerInstanceTesseractUtils_422_0, (global::DeepL.ViewModels.Ocr.ISupportedOcrLanguages)cachedInstanceContainerInstanceSupportedOcrLanguages_330_0, (global::DeepL.Utilities.FileSystem.IFileSystem)cachedInstanceContainerInstanceFileSystem_106_0, (global::DeepL.Utilities.Logging.ILogger)cachedInstanceContainerInstanceLogger_34_0);
                    transientDisposalStack.Push(localInstance);
                    if (Disposed_1_2)
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Ocr.TesseractTextDetector\" instance anymore.");
                    _disposal_1_5.Push(transientDisposalStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Either getter may be the one that sets this shared field. A set field makes
                    // both getters return at their first check.
                    _containerInstanceFieldTesseractTextDetector_1_458 = localInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, transientDisposalStack, transientDisposal);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_459?.Release();
            }

            _containerInstanceLock_1_459 = null;
            return _containerInstanceFieldTesseractTextDetector_1_458;
        }
        
        /// <summary>
        /// Returns the shared ScreenSizeHelper, created on the first successful call around a new
        /// NativeMethods object.
        /// </summary>
        private global::DeepL.Views.Helper.ScreenSizeHelper GetContainerInstanceScreenSizeHelper_474_1(global::DeepL.ViewModels.Ocr.IScreenCaptureViewModel iScreenCaptureViewModel_474_0)
        {
            var transientDisposal = new List<global::System.Object>();
            var transientDisposalStack = new ConcurrentStack<object>();
            if (_containerInstanceFieldScreenSizeHelper_1_460 is not null)
                return _containerInstanceFieldScreenSizeHelper_1_460;
            // Uses its own semaphore, so building this helper does not wait on the other getters'
            // locks.
            var containerInstanceLock_1_461 = _containerInstanceLock_1_461;
            containerInstanceLock_1_461?.Wait();
            try
            {
                if (_containerInstanceFieldScreenSizeHelper_1_460 is not null)
                    return _containerInstanceFieldScreenSizeHelper_1_460;
                if (Disposed_1_2)
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Helper.ScreenSizeHelper\" instance anymore.");
                
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // NativeMethods is constructed directly here rather than fetched through a
                    // getter.
                    var localInstance = new global::DeepL.Views.Helper.ScreenSizeHelper((global::DeepL.Utilities.Native.INativeMethods)new global::DeepL.Utilities.Native.NativeMethods());
                    // Guards against disposal that happened between the first check and the end of
                    // construction.
                    if (Disposed_1_2)
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Helper.ScreenSizeHelper\" instance anymore.");
                    _disposal_1_5.Push(transientDisposalStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Set only after the helper's resolution stack has been registered with
                    // _disposal_1_5 and transientScopeDisposal_1_23.
                    _containerInstanceFieldScreenSizeHelper_1_460 = localInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, transientDisposalStack, transientDisposal);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_461?.Release();
            }

            // After this, the helper is served from the field without any locking.
            _containerInstanceLock_1_461 = null;
            return _containerInstanceFieldScreenSizeHelper_1_460;
        }
        
        /// <summary>
        /// Returns the shared DisplayHiddenMenu. It is built from two factory delegates plus the
        /// current active window and the dispatcher scheduler owner.
        /// </summary>
        private global::DeepL.Views.HiddenMenu.DisplayHiddenMenu GetContainerInstanceDisplayHiddenMenu_486_0()
        {
            var transientDisposal = new List<global::System.Object>();
            var transientDisposalStack = new ConcurrentStack<object>();
            if (_containerInstanceFieldDisplayHiddenMenu_1_462 is not null)
                return _containerInstanceFieldDisplayHiddenMenu_1_462;
            var containerInstanceLock_1_463 = _containerInstanceLock_1_463;
            containerInstanceLock_1_463?.Wait();
            try
            {
                if (_containerInstanceFieldDisplayHiddenMenu_1_462 is not null)
                    return _containerInstanceFieldDisplayHiddenMenu_1_462;
                if (Disposed_1_2)
                    throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.DisplayHiddenMenu\" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The window and scheduler dependencies are resolved once, here. The factory
                    // delegates below resolve their products later, on each call.
                    var cachedInstanceContainerInstanceCurrentActiveWindow_121_0 = GetContainerInstanceCurrentActiveWindow_121_0();
                    var cachedInstanceContainerInstanceDispatcherSchedulerOwner_49_0 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    // The first delegate turns a view model into a HiddenMenuWindow each time it
                    // is invoked. Nothing in it caches the window.
                    var localInstance = new global::DeepL.Views.HiddenMenu.DisplayHiddenMenu((global::System.Func<global::DeepL.ViewModels.HiddenMenu.IHiddenMenuViewModel, global::DeepL.Views.HiddenMenu.HiddenMenuWindow>)(iHiddenMenuViewModel_566_0 =>
                    {
                        var transientDisposal = new List<global::System.Object>();
                        var transientDisposalStack = new ConcurrentStack<object>();
                        // Evaluated when the delegate is invoked, not when DisplayHiddenMenu is
                        // built, so calling it after the container is disposed throws
                        // ObjectDisposedException.
                        if (Disposed_1_2)
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.HiddenMenuWindow\" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // CreateHiddenMenuWindow_618_3 receives this call's own stack and
                            // list, in which it can record the disposables it creates.
                            var localInstance = CreateHiddenMenuWindow_618_3(iHiddenMenuViewModel_566_0, transientDisposalStack, transientDisposal);
                            if (Disposed_1_2)
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.HiddenMenuWindow\" instance anymore.");
                            // Each invocation pushes its own stack onto _disposal_1_5. Calling the
                            // delegate three times adds three stacks.
                            _disposal_1_5.Push(transientDisposalStack);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientDisposal);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }

                            // There is no field or semaphore here, so concurrent calls each run
                            // CreateHiddenMenuWindow_618_3 separately.
                            return localInstance;
                        }
                        catch (Exception e)
                        {
                            // A failure inside the delegate is handled with this call's own stack
                            // and list, not those of the outer getter.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, transientDisposalStack, transientDisposal);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            // The counter is raised and lowered per delegate call, so window
                            // creation counts as an in-progress resolution even long after
                            // DisplayHiddenMenu exists.
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    }), (global::System.Func<global::DeepL.ViewModels.HiddenMenu.IHiddenMenuViewModel>)(() =>
                    {
                        // The second delegate produces an IHiddenMenuViewModel per call through
                        // CreateIHiddenMenuViewModel_619_2. It makes the same disposed checks and
                        // registration as the window factory.
                        var transientDisposal = new List<global::System.Object>();
                        var transientDisposalStack = new ConcurrentStack<object>();
                        if (Disposed_1_2)
                            throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.IHiddenMenuViewModel\" instance anymore.");
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // No caching here: each call runs CreateIHiddenMenuViewModel_619_2
                            // again with fresh disposal collections.
                            var localInstance = CreateIHiddenMenuViewModel_619_2(transientDisposalStack, transientDisposal);
                            if (Disposed_1_2)
                                throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.IHiddenMenuViewModel\" instance anymore.");
                            _disposal_1_5.Push(transientDisposalStack);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(transientDisposal);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }

                            // The result can be handed to the window factory above, which takes an
                            // IHiddenMenuViewModel.
                            return localInstance;
                        }
                        catch (Exception e)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, transientDisposalStack, transientDisposal);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    }), (global::DeepL.Views.Helper.ICurrentActiveWindow)cachedInstanceContainerInstanceCurrentActiveWindow_121_0, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)cachedInstanceContainerInstanceDispatcherSchedulerOwner_49_0);
                    // Covers the construction of DisplayHiddenMenu itself. The delegates make
                    // their own checks when they are invoked.
                    if (Disposed_1_2)
                        throw new ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.DisplayHiddenMenu\" instance anymore.");
                    // Registers the outer resolution's stack, separate from any stacks the
                    // delegates push later.
                    _disposal_1_5.Push(transientDisposalStack);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Cached after registration. The delegates it holds keep creating new windows
                    // and view models on every call.
                    _containerInstanceFieldDisplayHiddenMenu_1_462 = localInstance;
                }
                catch (Exception e)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, e, transientDisposalStack, transientDisposal);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Lowers the counter for the outer construction only. Each delegate call
                    // balances its own increment.
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_463?.Release();
            }

            // Drops the semaphore so later calls return the cached DisplayHiddenMenu at the first
            // check.
            _containerInstanceLock_1_463 = null;
            return _containerInstanceFieldDisplayHiddenMenu_1_462;
        }
    }
}
