/*
 * Each method lazily creates one object for the container, caches it in an instance field and
 * returns that same object on every later call. Each follows the same double-checked pattern: a
 * lock-free read of the field, then the shared creation steps under a per-type lock. Those steps
 * are a disposal check, resolving dependencies through other GetContainerInstance methods,
 * construction, a second disposal check, handing the disposal collections to the container and
 * storing the result. Three of them also build Func factories that create a fresh object on every
 * call instead of caching it. Resolving the statistic enricher pulls in both extension detectors
 * shown here, so those getters nest inside its resolution.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using DeepL.Models.Browser.Extensions;
using DeepL.Models.Browser.Extensions.Firefox;
using DeepL.Models.Browser.Extensions.Chrome;
using DeepL.Models.Browser.Extensions.Chromium;
using DeepL.Persistence.Option.Handling;
using DeepL.ViewModels.Experiments;
using DeepL.ViewModels.Browser.Download;
using DeepL.Views.Dialogs;
using MrMeeseeks.DIE;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Returns the cached FirefoxExtensionDetector, creating it on first use. The detector
        /// receives the shared file system, the logger and a factory that produces a config reader
        /// for a given string.
        /// </summary>
        private FirefoxExtensionDetector GetContainerInstanceFirefoxExtensionDetector_590_0()
        {
            // Both collections are local to this call and go to the container's disposal stacks
            // only if creation succeeds; on failure they go to the exception handler instead.
            List<object> generatedTransientDisposables1 = new List<object>();
            ConcurrentStack<object> transientDisposal591 = new ConcurrentStack<object>();
            // Fast path: once the field is set it is never cleared in this code, so later calls
            // return here without touching the lock.
            if(_containerInstanceFieldFirefoxExtensionDetector_1_540 != null)
            {
                return _containerInstanceFieldFirefoxExtensionDetector_1_540;
            }
            // The lock is copied to a local first because the field is set to null after creation.
            // Whichever lock object a thread read is the one it later releases.
            var containerInstanceLock_1_541 = _containerInstanceLock_1_541;
            // A null lock means creation has already finished, so waiting is skipped. The inner
            // field check below then returns the cached instance.
            containerInstanceLock_1_541?.Wait();
            try
            {
                // Second check under the lock. A thread that waited while another created the
                // instance returns it here; the finally still releases the lock, and the
                // lock-nulling step below is skipped.
                if(_containerInstanceFieldFirefoxExtensionDetector_1_540 != null)
                {
                    return _containerInstanceFieldFirefoxExtensionDetector_1_540;
                }
                // Refuses to create anything once the container reports itself disposed, so a
                // disposed container never gains a new cached object.
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.Firefox.FirefoxExtensionDetector\" instance anymore.");
                }
                try
                {
                    // Marks a resolution in progress. The matching decrement is in the finally, so
                    // the counter stays balanced whether construction succeeds or throws.
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // Dependencies are resolved before the constructor runs. They are cached
                    // getters, so the file system and logger are the same objects other consumers
                    // get.
                    var fileSystem596_680 = GetContainerInstanceFileSystem_106_0();
                    var generatedLogger1520_682 = GetContainerInstanceLogger_34_0();
                    // The factory captures the container and may be called long after this method
                    // has returned. For that reason it repeats the disposal check, counter
                    // handling and disposal registration on each call, and nothing caches its
                    // result.
                    var firefoxExtensionConfigReaderFactory593_689 = new Func<string, IFirefoxExtensionConfigReader>((string string_664_0) =>
                    {
                        List<object> generatedTransientDisposables2 = new List<object>();
                        ConcurrentStack<object> transientDisposal719 = new ConcurrentStack<object>();
                        // Checked on every factory call: once the container is disposed, asking
                        // the detector's factory for a reader throws ObjectDisposedException.
                        if (Disposed_1_2)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.Firefox.IFirefoxExtensionConfigReader\" instance anymore.");
                        }
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // The string argument is passed straight through, together with this
                            // call's own disposal collections, so whatever the creation step
                            // records lands in them.
                            var result692_758 = CreateIFirefoxExtensionConfigReader_700_3(string_664_0, transientDisposal719, generatedTransientDisposables2);
                            // Rechecked after creation because the container may have been
                            // disposed while the reader was being built. The throw is caught
                            // below, so the new collections go to the exception handler rather
                            // than being registered.
                            if (Disposed_1_2)
                            {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.Firefox.IFirefoxExtensionConfigReader\" instance anymore.");
                            }
                            // The whole per-call stack is pushed as one entry onto the container's
                            // disposal stack.
                            _disposal_1_5.Push(transientDisposal719);
                            // The shared list is a plain List, so additions from concurrent
                            // resolutions are serialized under this lock, with the release in the
                            // finally.
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(generatedTransientDisposables2);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return result692_758;
                        }
                        catch(Exception exception693)
                        {
                            // Any failure, including the disposal checks above, goes to the
                            // handler together with both collections. The exception it returns is
                            // what gets thrown.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception693, transientDisposal719, generatedTransientDisposables2);
                        }
                        finally
                        {
                            // Decremented before the release call so the release logic sees the
                            // count with this resolution already finished.
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            // Runs after every resolution, successful or not, with the disposed
                            // flag and counter passed by reference.
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // Construction happens inside the counted try, so a throwing constructor still
                    // reaches the exception handler and the counter decrement.
                    FirefoxExtensionDetector result590_688 = new FirefoxExtensionDetector(fileSystem596_680, generatedLogger1520_682, firefoxExtensionConfigReaderFactory593_689);
                    // Post-construction disposal check. If the container was disposed
                    // mid-creation, the new detector is not cached and the throw goes to the
                    // catch.
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.Firefox.FirefoxExtensionDetector\" instance anymore.");
                    }
                    // Registration happens only after both disposal checks pass, just before the
                    // field is assigned.
                    _disposal_1_5.Push(transientDisposal591);
                    // Same shared-list lock as in the factory; the release is in the finally so a
                    // failing AddRange cannot leave it held.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(generatedTransientDisposables1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    // Assigned last, so the fast path and the inner check never see a detector
                    // whose registration steps have not run.
                    _containerInstanceFieldFirefoxExtensionDetector_1_540 = result590_688;
                }
                catch(Exception exception594)
                {
                    // Since this rethrows, a failed creation leaves the field null, and the next
                    // call attempts creation again under the same lock.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception594, transientDisposal591, generatedTransientDisposables1);
                }
                finally
                {
                    // With nested resolutions the counter climbs and falls in step. If the
                    // enricher getter runs from 0 it goes to 1, this getter takes it to 2 and back
                    // to 1, and the enricher's finally returns it to 0.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Released in the outer finally so that an early return, a disposal throw or a
                // construction failure all free waiting threads.
                containerInstanceLock_1_541?.Release();
            }
            // Reached only after a successful creation, because every failure path throws and the
            // inner-check path returns earlier. Nulling the lock lets later callers skip it
            // entirely.
            _containerInstanceLock_1_541 = null;
            return _containerInstanceFieldFirefoxExtensionDetector_1_540;
        }

        /// <summary>
        /// Same pattern as the FirefoxExtensionDetector getter. The ChromeExtensionDetector gets
        /// only the shared file system and a factory that creates a preferences reader for a given
        /// string; no logger is resolved.
        /// </summary>
        private ChromeExtensionDetector GetContainerInstanceChromeExtensionDetector_591_0()
        {
            List<object> generatedTransientDisposables1 = new List<object>();
            ConcurrentStack<object> transientDisposal592 = new ConcurrentStack<object>();
            if(_containerInstanceFieldChromeExtensionDetector_1_542 != null)
            {
                return _containerInstanceFieldChromeExtensionDetector_1_542;
            }
            var containerInstanceLock_1_543 = _containerInstanceLock_1_543;
            containerInstanceLock_1_543?.Wait();
            try
            {
                if(_containerInstanceFieldChromeExtensionDetector_1_542 != null)
                {
                    return _containerInstanceFieldChromeExtensionDetector_1_542;
                }
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.Chrome.ChromeExtensionDetector\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var fileSystem596_683 = GetContainerInstanceFileSystem_106_0();
                    // Each factory call passes its string argument to
                    // CreateIChromiumPreferencesReader_699_3 and runs the same per-call disposal
                    // check, counting and registration as the other factories; nothing is cached.
                    var chromiumPreferencesReaderFactory594_685 = new Func<string, IChromiumPreferencesReader>((string string_665_0) =>
                    {
                        List<object> generatedTransientDisposables2 = new List<object>();
                        ConcurrentStack<object> transientDisposal718 = new ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.Chromium.IChromiumPreferencesReader\" instance anymore.");
                        }
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            var result695_760 = CreateIChromiumPreferencesReader_699_3(string_665_0, transientDisposal718, generatedTransientDisposables2);
                            if (Disposed_1_2)
                            {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.Chromium.IChromiumPreferencesReader\" instance anymore.");
                            }
                            _disposal_1_5.Push(transientDisposal718);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(generatedTransientDisposables2);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return result695_760;
                        }
                        catch(Exception exception696)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception696, transientDisposal718, generatedTransientDisposables2);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // The detector keeps the factory, so readers are created only when the
                    // detector calls it, not during this resolution.
                    ChromeExtensionDetector result591_687 = new ChromeExtensionDetector(fileSystem596_683, chromiumPreferencesReaderFactory594_685);
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.Chrome.ChromeExtensionDetector\" instance anymore.");
                    }
                    _disposal_1_5.Push(transientDisposal592);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(generatedTransientDisposables1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldChromeExtensionDetector_1_542 = result591_687;
                }
                catch(Exception exception595)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception595, transientDisposal592, generatedTransientDisposables1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_543?.Release();
            }
            _containerInstanceLock_1_543 = null;
            return _containerInstanceFieldChromeExtensionDetector_1_542;
        }

        /// <summary>
        /// Caches a GeneralPreferencesHandling built on the container's shared options repository,
        /// following the same lock, disposal-check and registration order as the getters above.
        /// </summary>
        private GeneralPreferencesHandling GetContainerInstanceGeneralPreferencesHandling_592_0()
        {
            List<object> generatedTransientDisposables1 = new List<object>();
            ConcurrentStack<object> transientDisposal593 = new ConcurrentStack<object>();
            if(_containerInstanceFieldGeneralPreferencesHandling_1_544 != null)
            {
                return _containerInstanceFieldGeneralPreferencesHandling_1_544;
            }
            var containerInstanceLock_1_545 = _containerInstanceLock_1_545;
            containerInstanceLock_1_545?.Wait();
            try
            {
                if(_containerInstanceFieldGeneralPreferencesHandling_1_544 != null)
                {
                    return _containerInstanceFieldGeneralPreferencesHandling_1_544;
                }
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.GeneralPreferencesHandling\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // If the options repository getter throws, the catch below runs and this
                    // object stays uncreated; the repository's own caching is not undone.
                    var optionsRepository589_680 = GetContainerInstanceOptionsRepository_107_0();
                    GeneralPreferencesHandling result592_681 = new GeneralPreferencesHandling(optionsRepository589_680);
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.GeneralPreferencesHandling\" instance anymore.");
                    }
                    _disposal_1_5.Push(transientDisposal593);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(generatedTransientDisposables1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldGeneralPreferencesHandling_1_544 = result592_681;
                }
                catch(Exception exception594)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception594, transientDisposal593, generatedTransientDisposables1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_545?.Release();
            }
            _containerInstanceLock_1_545 = null;
            return _containerInstanceFieldGeneralPreferencesHandling_1_544;
        }

        /// <summary>
        /// Caches the statistic enricher. Creating it can trigger the creation of up to three
        /// cached detectors first, each under its own lock, while this method's lock is held.
        /// </summary>
        private BrowserExtensionStatisticEnricher GetContainerInstanceBrowserExtensionStatisticEnricher_617_0()
        {
            List<object> generatedTransientDisposables1 = new List<object>();
            ConcurrentStack<object> transientDisposal618 = new ConcurrentStack<object>();
            if(_containerInstanceFieldBrowserExtensionStatisticEnricher_1_546 != null)
            {
                return _containerInstanceFieldBrowserExtensionStatisticEnricher_1_546;
            }
            var containerInstanceLock_1_547 = _containerInstanceLock_1_547;
            containerInstanceLock_1_547?.Wait();
            try
            {
                if(_containerInstanceFieldBrowserExtensionStatisticEnricher_1_546 != null)
                {
                    return _containerInstanceFieldBrowserExtensionStatisticEnricher_1_546;
                }
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.BrowserExtensionStatisticEnricher\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // Detectors are resolved in order: FirefoxExtensionDetector, then
                    // ChromeExtensionDetector, then the edge detector. If a later one throws, the
                    // ones already created stay cached in their own fields while the enricher's
                    // field stays null.
                    var firefoxExtensionDetector1651_754 = GetContainerInstanceFirefoxExtensionDetector_590_0();
                    var chromeExtensionDetector1658_755 = GetContainerInstanceChromeExtensionDetector_591_0();
                    var edgeExtensionDetector597_756 = GetContainerInstanceEdgeExtensionDetector_589_0();
                    // The constructor receives the cached detector instances, so the enricher
                    // shares them with any other consumer of those getters.
                    BrowserExtensionStatisticEnricher result612_757 = new BrowserExtensionStatisticEnricher(firefoxExtensionDetector1651_754, chromeExtensionDetector1658_755, edgeExtensionDetector597_756);
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Browser.Extensions.BrowserExtensionStatisticEnricher\" instance anymore.");
                    }
                    _disposal_1_5.Push(transientDisposal618);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(generatedTransientDisposables1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldBrowserExtensionStatisticEnricher_1_546 = result612_757;
                }
                catch(Exception exception613)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception613, transientDisposal618, generatedTransientDisposables1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_547?.Release();
            }
            _containerInstanceLock_1_547 = null;
            return _containerInstanceFieldBrowserExtensionStatisticEnricher_1_546;
        }

        /// <summary>
        /// Caches an AbExperimentsViewModel whose only dependency, the shared AbManageExperiments
        /// instance, is set through a property rather than the constructor.
        /// </summary>
        private AbExperimentsViewModel GetContainerInstanceAbExperimentsViewModel_620_0()
        {
            List<object> generatedTransientDisposables1 = new List<object>();
            ConcurrentStack<object> transientDisposal621 = new ConcurrentStack<object>();
            if(_containerInstanceFieldAbExperimentsViewModel_1_548 != null)
            {
                return _containerInstanceFieldAbExperimentsViewModel_1_548;
            }
            var containerInstanceLock_1_549 = _containerInstanceLock_1_549;
            containerInstanceLock_1_549?.Wait();
            try
            {
                if(_containerInstanceFieldAbExperimentsViewModel_1_548 != null)
                {
                    return _containerInstanceFieldAbExperimentsViewModel_1_548;
                }
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Experiments.AbExperimentsViewModel\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    var abManageExperiments622_680 = GetContainerInstanceAbManageExperiments_163_0();
                    // The object initializer assigns AbManageExperiments right after the
                    // parameterless constructor runs and before the disposal recheck, so the
                    // constructor itself does not see the value.
                    AbExperimentsViewModel result615_681 = new AbExperimentsViewModel
                    {
                        AbManageExperiments = abManageExperiments622_680
                    };
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Experiments.AbExperimentsViewModel\" instance anymore.");
                    }
                    _disposal_1_5.Push(transientDisposal621);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(generatedTransientDisposables1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldAbExperimentsViewModel_1_548 = result615_681;
                }
                catch(Exception exception616)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception616, transientDisposal621, generatedTransientDisposables1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_549?.Release();
            }
            _containerInstanceLock_1_549 = null;
            return _containerInstanceFieldAbExperimentsViewModel_1_548;
        }

        /// <summary>
        /// Caches a WebViewDownloadsViewModel built from a download-view-model factory and the
        /// shared main window state view model.
        /// </summary>
        private WebViewDownloadsViewModel GetContainerInstanceWebViewDownloadsViewModel_621_0()
        {
            List<object> generatedTransientDisposables1 = new List<object>();
            ConcurrentStack<object> transientDisposal622 = new ConcurrentStack<object>();
            if(_containerInstanceFieldWebViewDownloadsViewModel_1_550 != null)
            {
                return _containerInstanceFieldWebViewDownloadsViewModel_1_550;
            }
            var containerInstanceLock_1_551 = _containerInstanceLock_1_551;
            containerInstanceLock_1_551?.Wait();
            try
            {
                if(_containerInstanceFieldWebViewDownloadsViewModel_1_550 != null)
                {
                    return _containerInstanceFieldWebViewDownloadsViewModel_1_550;
                }
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Browser.Download.WebViewDownloadsViewModel\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The factory's three arguments (a string, a DownloadSource and a long) are
                    // forwarded unchanged. Each call yields a new download view model, with the
                    // disposal check on every call.
                    var webViewDownloadViewModelFactory599_680 = new Func<string, DownloadSource, long, IWebViewDownloadViewModel>((string string_692_0, DownloadSource downloadSource_692_1, long int64_692_2) =>
                    {
                        List<object> generatedTransientDisposables2 = new List<object>();
                        ConcurrentStack<object> transientDisposal751 = new ConcurrentStack<object>();
                        if (Disposed_1_2)
                        {
                            throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Browser.Download.IWebViewDownloadViewModel\" instance anymore.");
                        }
                        try
                        {
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // Receives this call's own disposal collections, which are registered
                            // with the container only if the post-creation disposal check passes.
                            var result726_819 = CreateIWebViewDownloadViewModel_726_5(string_692_0, downloadSource_692_1, int64_692_2, transientDisposal751, generatedTransientDisposables2);
                            if (Disposed_1_2)
                            {
                                throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Browser.Download.IWebViewDownloadViewModel\" instance anymore.");
                            }
                            _disposal_1_5.Push(transientDisposal751);
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(generatedTransientDisposables2);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }
                            return result726_819;
                        }
                        catch(Exception exception753)
                        {
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception753, transientDisposal751, generatedTransientDisposables2);
                        }
                        finally
                        {
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                    });
                    // Resolved after the factory is built but before the constructor; building the
                    // factory resolves nothing, so only this getter can fail at this point.
                    var mainWindowStateViewModel619_682 = GetContainerInstanceMainWindowStateViewModel_124_0();
                    WebViewDownloadsViewModel result621_683 = new WebViewDownloadsViewModel(webViewDownloadViewModelFactory599_680, mainWindowStateViewModel619_682);
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Browser.Download.WebViewDownloadsViewModel\" instance anymore.");
                    }
                    _disposal_1_5.Push(transientDisposal622);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(generatedTransientDisposables1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldWebViewDownloadsViewModel_1_550 = result621_683;
                }
                catch(Exception exception623)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception623, transientDisposal622, generatedTransientDisposables1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_551?.Release();
            }
            _containerInstanceLock_1_551 = null;
            return _containerInstanceFieldWebViewDownloadsViewModel_1_550;
        }

        /// <summary>
        /// Caches a DisplayChooseFileDialog, which has no dependencies, yet still follows the same
        /// lock, disposal checks and registration as the other getters.
        /// </summary>
        private DisplayChooseFileDialog GetContainerInstanceDisplayChooseFileDialog_623_0()
        {
            List<object> generatedTransientDisposables1 = new List<object>();
            ConcurrentStack<object> transientDisposal625 = new ConcurrentStack<object>();
            if(_containerInstanceFieldDisplayChooseFileDialog_1_552 != null)
            {
                return _containerInstanceFieldDisplayChooseFileDialog_1_552;
            }
            var containerInstanceLock_1_553 = _containerInstanceLock_1_553;
            containerInstanceLock_1_553?.Wait();
            try
            {
                if(_containerInstanceFieldDisplayChooseFileDialog_1_552 != null)
                {
                    return _containerInstanceFieldDisplayChooseFileDialog_1_552;
                }
                if(Disposed_1_2)
                {
                    throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.DisplayChooseFileDialog\" instance anymore.");
                }
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);
                    // The parameterless constructor is the only dependency-free creation step
                    // here, but it still runs inside the counted try so that a failure is handled
                    // like any other.
                    DisplayChooseFileDialog result624_680 = new DisplayChooseFileDialog();
                    if(Disposed_1_2)
                    {
                        throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Dialogs.DisplayChooseFileDialog\" instance anymore.");
                    }
                    _disposal_1_5.Push(transientDisposal625);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(generatedTransientDisposables1);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }
                    _containerInstanceFieldDisplayChooseFileDialog_1_552 = result624_680;
                }
                catch(Exception exception626)
                {
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception626, transientDisposal625, generatedTransientDisposables1);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_553?.Release();
            }
            // As with the other getters, the lock is dropped only after the dialog has been stored
            // in its field.
            _containerInstanceLock_1_553 = null;
            return _containerInstanceFieldDisplayChooseFileDialog_1_552;
        }
    }
}
