/*
 * Lazily builds and caches one instance each of the about, logging, voice route, document
 * translation route and burger menu view models or configurations for the container. Each getter
 * follows the same path: a lock-free check of its cache field, a lock and a second check, a
 * disposal check, then building the object from other cached getters plus a few fresh helpers.
 * Each getter raises a shared resolution counter while it builds and lowers it again afterwards.
 * Objects gathered while building are handed to the container's shared disposal collections. Once
 * a cache field is set, its lock field is cleared so later calls skip locking.
 */
namespace DeepL.DI
{
    internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
    {
        /// <summary>
        /// Returns the cached about view model, creating it on the first call; concurrent first
        /// calls build it once and the others receive the same object.
        /// </summary>
        private global::DeepL.ViewModels.About.AboutViewModel GetContainerInstanceAboutViewModel_540_0()
        {
            // These two collections gather what this resolution must hand to the container's
            // disposal lists on success, or to the exception helper on failure.
            System.Collections.Generic.List<object> localTransientScopeDisposal = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> localValues = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Fast path without locking: once the field is set it is never reset here, so reading
            // it without the lock only risks falling through to the locked path.
            if (_containerInstanceFieldAboutViewModel_1_506 != null)
            {
                return _containerInstanceFieldAboutViewModel_1_506;
            }
            // The lock is copied to a local so the same object is released in the finally block
            // even if another thread sets the field to null in between.
            var containerInstanceLock_1_507 = _containerInstanceLock_1_507;
            containerInstanceLock_1_507?.Wait();
            try
            {
                // Second check under the lock: if two threads both missed the fast path, the first
                // builds the instance and the second, on getting the lock, returns it from here
                // without building another.
                if (_containerInstanceFieldAboutViewModel_1_506 != null)
                {
                    return _containerInstanceFieldAboutViewModel_1_506;
                }

                // If the container is already disposed, this throws before anything is built; the
                // lock field is not cleared in that case because the line that clears it is never
                // reached.
                if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.About.AboutViewModel\" instance anymore.");
                try
                {
                    // Counts this resolution as in progress; the matching decrement in the finally
                    // block keeps the count balanced even when building throws.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    var @var_542_0 = GetContainerInstanceAppInfo_45_0();
                    var @var_543_0 = GetContainerInstanceAppSpecificPaths_87_0();
                    var @var_544_0 = GetContainerInstanceFileSystem_106_0();
                    // A new HiddenMenuAvailable is created for this view model from the shared app
                    // paths rather than taken from a cache, so it is not shared with other
                    // consumers.
                    var @var_545_0 = new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(@var_543_0);
                    // Factory handed to the view model: each call builds a fresh license view
                    // model from a displayed license and a string, so it can run long after this
                    // getter has returned.
                    var @var_546_0 = new global::System.Func<global::DeepL.ViewModels.About.Licenses.DisplayedLicense, string, global::DeepL.ViewModels.About.Licenses.ILicenseViewModel>((displayedLicense_629_0, string_629_1) =>
                    {
                        System.Collections.Generic.List<object> localTransientScopeDisposal = new System.Collections.Generic.List<object>();
                        System.Collections.Concurrent.ConcurrentStack<object> localValues = new System.Collections.Concurrent.ConcurrentStack<object>();
                        // The factory may run after the container is disposed, so it checks again
                        // and throws instead of creating anything.
                        if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.About.Licenses.ILicenseViewModel\" instance anymore.");
                        try
                        {
                            // Each factory call counts as its own resolution, separate from the
                            // getter's count, because it runs at a later time.
                            global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                            // The arguments are passed string first, then displayed license, which
                            // is the reverse of the delegate's parameter order.
                            var @var_662_0 = CreateILicenseViewModel_661_4(string_629_1, displayedLicense_629_0, localValues, localTransientScopeDisposal);
                            // Checked again after creation so that, if disposal started while the
                            // license view model was being built, the exception path handles the
                            // locals instead of returning the object.
                            if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.About.Licenses.ILicenseViewModel\" instance anymore.");
                            // Each factory call pushes its own local stack onto the container's
                            // disposal stack, so repeated calls add one entry each.
                            _disposal_1_5.Push(localValues);
                            // The transient scope list is shared by all resolutions, so additions
                            // go through this lock and the release sits in a finally block.
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(localTransientScopeDisposal);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return @var_662_0;
                        }
                        catch (global::System.Exception localException)
                        {
                            // The helper receives the exception together with this call's locals
                            // and returns the exception that is thrown here.
                            throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localValues, localTransientScopeDisposal);
                        }
                        finally
                        {
                            global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                            // Runs after every decrement, successful or not, and is given the
                            // disposed flag, the counter and the release object.
                            global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    }
                    );
                    var @var_547_0 = GetContainerInstanceClipboardReaderWriter_239_0();
                    var @var_548_0 = GetContainerInstanceEventAggregator_61_0();
                    var @var_549_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    var @var_550_0 = GetContainerInstanceLogger_34_0();
                    // A new ProcessHelper is built here from the cached file system and logger; it
                    // is separate from the one the logging view model gets.
                    var @var_551_0 = new global::DeepL.Utilities.Process.ProcessHelper(@var_544_0, @var_550_0);
                    // ProcessHelper is assigned through the initializer after the constructor has
                    // run, so the view model cannot use it inside its constructor.
                    var @var_552_0 = new global::DeepL.ViewModels.About.AboutViewModel(@var_542_0, @var_543_0, @var_544_0, @var_545_0, @var_546_0, @var_547_0, @var_548_0, @var_549_0)
                    {
                        ProcessHelper = @var_551_0
                    }
                    ;
                    // A disposal that began while the view model was being built is caught here,
                    // so the half-finished resolution goes through the exception helper and the
                    // cache field stays null.
                    if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.About.AboutViewModel\" instance anymore.");
                    // The local stack is pushed onto the container's disposal stack even though
                    // this method itself adds nothing to it.
                    _disposal_1_5.Push(localValues);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localTransientScopeDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Storing the instance last means the fast path only sees it after the
                    // disposal lists have been updated.
                    _containerInstanceFieldAboutViewModel_1_506 = @var_552_0;
                }
                catch (global::System.Exception localException)
                {
                    // On failure the cache field stays null, so a later call retries the build
                    // under the same lock.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localValues, localTransientScopeDisposal);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released through the local copy taken earlier, which matches the object that was
                // waited on.
                containerInstanceLock_1_507?.Release();
            }
            // Reached only after a successful build; clearing the lock makes later calls skip both
            // Wait and Release through the null-conditional calls.
            _containerInstanceLock_1_507 = null;

            return _containerInstanceFieldAboutViewModel_1_506;
        }

        /// <summary>
        /// Returns the cached logging view model, created once through the same double-checked
        /// lock, disposal and counter steps as the about view model.
        /// </summary>
        private global::DeepL.ViewModels.Logging.LoggingViewModel GetContainerInstanceLoggingViewModel_541_0()
        {
            System.Collections.Generic.List<object> localTransientScopeDisposal = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> localValues = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Fast path: a set field is returned without touching the lock.
            if (_containerInstanceFieldLoggingViewModel_1_508 != null)
            {
                return _containerInstanceFieldLoggingViewModel_1_508;
            }
            // Local copy of the lock so Release goes to the same object as Wait.
            var containerInstanceLock_1_509 = _containerInstanceLock_1_509;
            containerInstanceLock_1_509?.Wait();
            try
            {
                // A thread that waited on the lock sees the instance built by the first thread and
                // returns it here.
                if (_containerInstanceFieldLoggingViewModel_1_508 != null)
                {
                    return _containerInstanceFieldLoggingViewModel_1_508;
                }

                // Refuses to build once the container is disposed; the exception skips the line
                // that clears the lock, so it stays in place.
                if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Logging.LoggingViewModel\" instance anymore.");
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    var @var_553_0 = GetContainerInstanceEventAggregator_61_0();
                    var @var_554_0 = GetContainerInstanceFileSystem_106_0();
                    var @var_555_0 = GetContainerInstanceLogger_34_0();
                    // This ProcessHelper shares the cached file system and logger with the view
                    // model itself, which also receives both directly.
                    var @var_556_0 = new global::DeepL.Utilities.Process.ProcessHelper(@var_554_0, @var_555_0);
                    var @var_557_0 = GetContainerInstanceDisplaySaveFileDialog_625_0();
                    var @var_558_0 = GetContainerInstanceAppSpecificPaths_87_0();
                    var @var_559_0 = GetContainerInstanceDisplayMessageBox_133_0();
                    var @var_560_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    // The cached texts view model is passed both to this factory and to the view
                    // model constructor, so both see the same instance.
                    var @var_561_0 = new global::DeepL.ViewModels.Dialogs.Display.MessageBoxButtonInfoFactory(@var_560_0);
                    // A new cryptography object is created for each build of this view model
                    // instead of being taken from a cache.
                    var @var_562_0 = new global::DeepL.Models.Cryptography.HybridCryptographyAesGcm();
                    var @var_563_0 = GetContainerInstanceLogFileProvider_115_0();
                    var @var_564_0 = new global::DeepL.ViewModels.Logging.LoggingViewModel(@var_553_0, @var_556_0, @var_557_0, @var_558_0, @var_559_0, @var_561_0, @var_562_0, @var_563_0, @var_560_0, @var_554_0, @var_555_0);
                    // Second disposal check, so an instance built while disposal started is never
                    // stored in the cache.
                    if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Logging.LoggingViewModel\" instance anymore.");
                    _disposal_1_5.Push(localValues);
                    // The shared transient scope list is only changed while holding its lock.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localTransientScopeDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Published as the last step, after the disposal lists are updated.
                    _containerInstanceFieldLoggingViewModel_1_508 = @var_564_0;
                }
                catch (global::System.Exception localException)
                {
                    // The helper gets the exception and the locals and supplies the exception that
                    // is thrown.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localValues, localTransientScopeDisposal);
                }
                finally
                {
                    // Balances the increment on every path, including when a disposal check
                    // throws.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released only when the lock was still present at entry; once cleared, no locking
                // happens.
                containerInstanceLock_1_509?.Release();
            }
            // Only a successful build reaches here, so a failed build keeps the lock for the next
            // attempt.
            _containerInstanceLock_1_509 = null;

            return _containerInstanceFieldLoggingViewModel_1_508;
        }

        /// <summary>
        /// Returns the cached voice route configuration, built once from the cached settings
        /// source.
        /// </summary>
        private global::DeepL.ViewModels.Routing.VoiceRouteConfiguration GetContainerInstanceVoiceRouteConfiguration_542_0()
        {
            System.Collections.Generic.List<object> localTransientScopeDisposal = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> localValues = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Returns the instance without locking once it exists.
            if (_containerInstanceFieldVoiceRouteConfiguration_1_510 != null)
            {
                return _containerInstanceFieldVoiceRouteConfiguration_1_510;
            }
            // The lock is read once into a local so Wait and Release use the same object.
            var containerInstanceLock_1_511 = _containerInstanceLock_1_511;
            containerInstanceLock_1_511?.Wait();
            try
            {
                // A late thread finds the instance here and does not build a second one.
                if (_containerInstanceFieldVoiceRouteConfiguration_1_510 != null)
                {
                    return _containerInstanceFieldVoiceRouteConfiguration_1_510;
                }

                // No configuration is created after the container has been disposed.
                if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.VoiceRouteConfiguration\" instance anymore.");
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    var @var_565_0 = GetContainerInstanceGetSettings_165_0();
                    // The cached settings source is passed through DIE_Factory_ISettings, and the
                    // configuration gets what that call returns rather than the source itself.
                    var @var_566_0 = new global::DeepL.ViewModels.Routing.VoiceRouteConfiguration(DIE_Factory_ISettings(@var_565_0));
                    // Disposal that began during construction sends this resolution to the
                    // exception path instead of caching it.
                    if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.VoiceRouteConfiguration\" instance anymore.");
                    _disposal_1_5.Push(localValues);
                    // Merges the locals into the shared list under its lock.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localTransientScopeDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The cache field is set only after all the steps above succeed.
                    _containerInstanceFieldVoiceRouteConfiguration_1_510 = @var_566_0;
                }
                catch (global::System.Exception localException)
                {
                    // The exception returned by the helper, not necessarily the original, is
                    // thrown.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localValues, localTransientScopeDisposal);
                }
                finally
                {
                    // The counter goes back down whether the build succeeded or failed.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the lock that was waited on, if there was one.
                containerInstanceLock_1_511?.Release();
            }
            // Later calls take the fast path and no longer need the lock.
            _containerInstanceLock_1_511 = null;

            return _containerInstanceFieldVoiceRouteConfiguration_1_510;
        }

        /// <summary>
        /// Returns the cached document translation route configuration, built once from cached
        /// settings, culture, route and server information plus two fresh helpers.
        /// </summary>
        private global::DeepL.ViewModels.Routing.DocTransRouteConfiguration GetContainerInstanceDocTransRouteConfiguration_543_0()
        {
            System.Collections.Generic.List<object> localTransientScopeDisposal = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> localValues = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Unlocked read; a set value is returned immediately.
            if (_containerInstanceFieldDocTransRouteConfiguration_1_512 != null)
            {
                return _containerInstanceFieldDocTransRouteConfiguration_1_512;
            }
            // Copy of the lock taken before waiting so the matching Release uses it even if the
            // field is cleared meanwhile.
            var containerInstanceLock_1_513 = _containerInstanceLock_1_513;
            containerInstanceLock_1_513?.Wait();
            try
            {
                // Repeated under the lock so concurrent first calls still produce a single
                // instance.
                if (_containerInstanceFieldDocTransRouteConfiguration_1_512 != null)
                {
                    return _containerInstanceFieldDocTransRouteConfiguration_1_512;
                }

                // A disposed container throws here before any dependency is resolved.
                if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.DocTransRouteConfiguration\" instance anymore.");
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    var @var_567_0 = GetContainerInstanceGetSettings_165_0();
                    // This configuration receives the result of DIE_Factory_ISettings applied to
                    // the cached settings source, the same way the voice route configuration does.
                    var @var_568_0 = DIE_Factory_ISettings(@var_567_0);
                    var @var_569_0 = GetContainerInstanceCurrentCultureInfo_39_0();
                    // A fresh CultureParameterWorkaround is created on each build; it is not
                    // cached.
                    var @var_570_0 = new global::DeepL.Models.Localization.CultureParameterWorkaround();
                    var @var_571_0 = GetContainerInstanceBaseRouteConfiguration_237_0();
                    var @var_572_0 = GetContainerInstanceServerInformation_33_0();
                    var @var_573_0 = GetContainerInstanceAppSpecificPaths_87_0();
                    // Another separate HiddenMenuAvailable, built from the shared app paths for
                    // this configuration alone.
                    var @var_574_0 = new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(@var_573_0);
                    var @var_575_0 = GetContainerInstanceLogger_34_0();
                    var @var_576_0 = GetContainerInstanceAppInfo_45_0();
                    var @var_577_0 = new global::DeepL.ViewModels.Routing.DocTransRouteConfiguration(@var_568_0, @var_569_0, @var_570_0, @var_571_0, @var_572_0, @var_574_0, @var_575_0, @var_576_0);
                    // Checked after construction so a configuration built during disposal is not
                    // cached.
                    if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Routing.DocTransRouteConfiguration\" instance anymore.");
                    _disposal_1_5.Push(localValues);
                    // The shared transient scope list is updated only under its lock.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localTransientScopeDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Stored last so other threads only see a fully registered instance.
                    _containerInstanceFieldDocTransRouteConfiguration_1_512 = @var_577_0;
                }
                catch (global::System.Exception localException)
                {
                    // The locals go to the exception helper so it can deal with whatever this
                    // resolution collected.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localValues, localTransientScopeDisposal);
                }
                finally
                {
                    // Keeps the in-progress count correct on every exit path.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Release matches the earlier Wait on the same local copy.
                containerInstanceLock_1_513?.Release();
            }
            // Cleared only after success; a failure leaves the lock so a retry is still guarded.
            _containerInstanceLock_1_513 = null;

            return _containerInstanceFieldDocTransRouteConfiguration_1_512;
        }

        /// <summary>
        /// Returns the cached burger menu view model, built once from nineteen dependencies, and
        /// unlike the other getters here it registers the new instance for disposal.
        /// </summary>
        private global::DeepL.ViewModels.MainWindow.Titlebar.BurgerMenuViewModel GetContainerInstanceBurgerMenuViewModel_544_0()
        {
            System.Collections.Generic.List<object> localTransientScopeDisposal = new System.Collections.Generic.List<object>();
            System.Collections.Concurrent.ConcurrentStack<object> localValues = new System.Collections.Concurrent.ConcurrentStack<object>();
            // Lock-free return of an instance that already exists.
            if (_containerInstanceFieldBurgerMenuViewModel_1_514 != null)
            {
                return _containerInstanceFieldBurgerMenuViewModel_1_514;
            }
            // The lock is copied first so Release always targets the object that was waited on.
            var containerInstanceLock_1_515 = _containerInstanceLock_1_515;
            containerInstanceLock_1_515?.Wait();
            try
            {
                // Second check so a thread that queued behind the builder returns its result.
                if (_containerInstanceFieldBurgerMenuViewModel_1_514 != null)
                {
                    return _containerInstanceFieldBurgerMenuViewModel_1_514;
                }

                // Stops before resolving any of the nineteen dependencies if the container is
                // disposed.
                if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.Titlebar.BurgerMenuViewModel\" instance anymore.");
                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    var @var_578_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    var @var_579_0 = GetContainerInstanceCurrentUser_44_0();
                    var @var_580_0 = GetContainerInstanceMainWindowStateViewModel_124_0();
                    var @var_581_0 = GetContainerInstanceOidcViewModel_246_0();
                    var @var_582_0 = GetContainerInstanceDisplayExternalSites_134_0();
                    var @var_583_0 = GetContainerInstanceDisplayPreferencesView_137_0();
                    var @var_584_0 = GetContainerInstanceManageMainWindow_51_0();
                    var @var_585_0 = GetContainerInstanceDisplayFeaturesModalView_224_0();
                    var @var_586_0 = GetContainerInstanceDisplayHiddenMenu_486_0();
                    var @var_587_0 = GetContainerInstanceCloseApplicationBehaviour_402_0();
                    var @var_588_0 = GetContainerInstanceEventAggregator_61_0();
                    var @var_589_0 = GetContainerInstanceClipboardReaderWriter_239_0();
                    var @var_590_0 = GetContainerInstanceBaseRouteConfiguration_237_0();
                    var @var_591_0 = GetContainerInstanceRouteConfiguration_206_0();
                    var @var_592_0 = GetContainerInstanceAppSpecificPaths_87_0();
                    // Yet another fresh HiddenMenuAvailable, separate from the ones given to the
                    // about view model and the document translation route.
                    var @var_593_0 = new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(@var_592_0);
                    var @var_594_0 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    var @var_595_0 = GetContainerInstanceCurrentUserFeatures_64_0();
                    var @var_596_0 = GetContainerInstanceInstaller_80_0();
                    var @var_597_0 = GetContainerInstanceApp_26_0();
                    // The constructor takes nineteen arguments in this exact order; the app paths
                    // are not passed directly but only through the HiddenMenuAvailable built from
                    // them.
                    var @var_598_0 = new global::DeepL.ViewModels.MainWindow.Titlebar.BurgerMenuViewModel(@var_578_0, @var_579_0, @var_580_0, @var_581_0, @var_582_0, @var_583_0, @var_584_0, @var_585_0, @var_586_0, @var_587_0, @var_588_0, @var_589_0, @var_590_0, @var_591_0, @var_593_0, @var_594_0, @var_595_0, @var_596_0, @var_597_0);
                    // The new view model is pushed onto the local stack, so it is handed to the
                    // container's disposal stack with the stack on the next steps.
                    localValues.Push(@var_598_0);
                    // If disposal began during construction, the exception path receives the local
                    // stack, which already contains the new view model.
                    if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.MainWindow.Titlebar.BurgerMenuViewModel\" instance anymore.");
                    _disposal_1_5.Push(localValues);
                    // The shared transient scope list is only changed while holding its lock.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(localTransientScopeDisposal);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // The instance becomes visible to the fast path only after it has been
                    // registered for disposal.
                    _containerInstanceFieldBurgerMenuViewModel_1_514 = @var_598_0;
                }
                catch (global::System.Exception localException)
                {
                    // The helper receives the locals, including the view model if it was already
                    // pushed, and returns the exception to throw.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localValues, localTransientScopeDisposal);
                }
                finally
                {
                    // The decrement and the following helper call run after both success and
                    // failure.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released through the local copy, if a lock was present.
                containerInstanceLock_1_515?.Release();
            }
            // From here on, every call returns through the fast path without locking.
            _containerInstanceLock_1_515 = null;

            return _containerInstanceFieldBurgerMenuViewModel_1_514;
        }
    }
}
