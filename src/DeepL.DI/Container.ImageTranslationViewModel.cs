/*
 * Lazily builds and caches one instance each of the image translation view model, its pro-user
 * banner, the RPC trace data buffer and three usage-blocking view models for this container. Every
 * getter follows the same double-checked pattern. It returns the cached field if set, otherwise
 * waits on a per-type lock and checks again. It then refuses if the container is disposed,
 * resolves dependencies through other container getters, constructs the object, registers its
 * disposal collections and stores it. A resolution counter is raised while each build runs and is
 * passed, with the disposed flag, to a release helper afterwards.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using MrMeeseeks.DIE;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Models.Oidc;
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option.Handling;
using DeepL.Rpc.Interceptors;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.ImageTranslation;
using DeepL.ViewModels.ImageTranslation.Banners;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Ocr;
using DeepL.Views.Dialogs;
using DeepL.Views.FeaturesModal;
using DeepL.Views.Ocr;
using DeepL.Views.Preferences;
using DeepL.Views.Scheduling;

namespace DeepL.DI
{
    internal sealed partial class Container
    {
        /// <summary>
        /// Returns this container's ImageTranslationViewModel, building it on first use from
        /// eighteen constructor arguments, the last being a target language provider that creates
        /// target language view models on demand.
        /// </summary>
        private ImageTranslationViewModel GetContainerInstanceImageTranslationViewModel_545_0()
        {
            // These collections belong to this build only: currentDisposable records objects
            // created here, and allDisposables holds extra disposables that are merged into the
            // container-wide list at the end.
            List<Object> allDisposables_0_0_0 = new List<Object>();
            ConcurrentStack<Object> currentDisposable_0_0_0 = new ConcurrentStack<Object>();
            // Fast path without locking. Once the field is set, every later call returns here and
            // never touches the counter, the lock or the disposed check.
            if (_containerInstanceFieldImageTranslationViewModel_1_516 is not null) return _containerInstanceFieldImageTranslationViewModel_1_516;
            // The lock is copied to a local so the Release in the finally block acts on the same
            // object that was waited on, even if another thread clears the field after finishing
            // its build. When the field is already null, the ?. calls skip locking altogether.
            var containerInstanceLock_1_517 = _containerInstanceLock_1_517;
            containerInstanceLock_1_517?.Wait();
            try
            {
                // Second check under the lock: a thread that waited while another thread built the
                // instance returns that instance instead of building a second one.
                if (_containerInstanceFieldImageTranslationViewModel_1_516 is not null) return _containerInstanceFieldImageTranslationViewModel_1_516;               
                // Refuses to build once the container is disposed. The cache checks come first, so
                // an instance built earlier is still returned after disposal.
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.ImageTranslation.ImageTranslationViewModel\" instance anymore.");
                try
                {
                    // Counts this build as an active resolution. The outer finally decrements it,
                    // so the count stays balanced even when construction throws.
                    Interlocked.Increment(ref resolutionCounter_1_21);                                        
                    // Dependencies are resolved in this order, each through another container
                    // getter, before the view model is constructed. A throw from any of them skips
                    // the constructor and goes straight to the catch.
                    CurrentTextsViewModel local_0_0_0_8_1_72_1 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    ShrinkModeViewModel local_0_1_8_1_399_1 = GetContainerInstanceShrinkModeViewModel_398_0();
                    CulturesViewModel local_0_2_8_1_631_1 = GetContainerInstanceCulturesViewModel_630_0();
                    Cultures local_0_3_8_1_200_1 = GetContainerInstanceCultures_220_0();
                    DisplayScreenCaptureView local_0_4_8_1_222_1 = GetContainerInstanceDisplayScreenCaptureView_221_0();
                    DisplayFeaturesModalView local_0_5_8_1_225_1 = GetContainerInstanceDisplayFeaturesModalView_224_0();
                    DisplayChooseFileDialog local_0_6_8_1_624_1 = GetContainerInstanceDisplayChooseFileDialog_623_0();
                    InstancePreferencesHandling local_0_7_8_1_42_1 = GetContainerInstanceInstancePreferencesHandling_41_0();
                    // A fresh dialog configuration handler is created here over the options
                    // repository rather than fetched from a getter. Because the view model is
                    // cached, it is created again only if an earlier build failed.
                    IDialogConfigurationHandling local_0_8_8_1_108_1 = new DialogConfigurationConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
                    DispatcherSchedulerOwner local_0_9_7_7_50_1 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    SupportedOcrLanguages local_0_10_6_6_331_1 = GetContainerInstanceSupportedOcrLanguages_330_0();
                    SupportedImageFileExtensions local_0_11_8_6_457_1 = GetContainerInstanceSupportedImageFileExtensions_456_0();
                    EventAggregator local_0_12_10_7_62_1 = GetContainerInstanceEventAggregator_61_0();
                    DisplayPreferencesView local_0_13_10_7_138_1 = GetContainerInstanceDisplayPreferencesView_137_0();
                    ImageTextExtractor local_0_14_6_2_632_1 = GetContainerInstanceImageTextExtractor_631_0();
                    ShortcutPreferencesHandling local_0_15_6_2_66_1 = GetContainerInstanceShortcutPreferencesHandling_65_0();
                    FeatureUsageHistory local_0_16_8_9_69_1 = GetContainerInstanceFeatureUsageHistory_68_0();
                    // The provider receives a factory instead of a finished view model. Each time
                    // it invokes the delegate with its two arguments, a new
                    // ITargetLanguageViewModel is created and registered for disposal. The four
                    // shared dependencies passed after the delegate are the preferences handling,
                    // cultures, dispatcher scheduler owner and texts view model.
                    ITargetLanguageProvider local_0_17_0 = new TargetLanguageProvider((local_0_17_5_1_663_2, boolean) =>
                    {
                        // Each invocation of the factory gets its own collections, separate from
                        // the enclosing method's, because it can run long after that method has
                        // returned.
                        List<object> allDisposables_0_0_0 = new List<object>();
                        ConcurrentStack<object> currentDisposable_0_0_0 = new ConcurrentStack<object>();
                        // The factory can be called at any later time, so it checks for disposal
                        // itself rather than relying on the check made when the provider was
                        // built.
                        if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.ITargetLanguageViewModel\" instance anymore.");
                        try
                        {
                            // Every factory call counts as a resolution of its own, balanced by
                            // the decrement in its finally block.
                            Interlocked.Increment(ref resolutionCounter_1_21);
                            // Both collections are passed in so that
                            // CreateITargetLanguageViewModel_697_4 can record what it builds for
                            // later disposal.
                            ITargetLanguageViewModel factoryResult_0_16 = CreateITargetLanguageViewModel_697_4(local_0_17_5_1_663_2, boolean, currentDisposable_0_0_0, allDisposables_0_0_0);
                            // Checked again after creation, since disposal may have started while
                            // the view model was being built. Throwing here sends the collected
                            // objects to the exception helper instead of registering them with the
                            // container.
                            if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.ITargetLanguageViewModel\" instance anymore.");
                            // The whole stack is handed to the container's _disposal stack, so the
                            // objects from this call are tracked as one group.
                            _disposal_1_5.Push((currentDisposable_0_0_0));
                            // Appends to the container-wide list are serialized with this lock,
                            // because factory calls and getters can run concurrently. The finally
                            // releases it even if AddRange throws.
                            transientScopeDisposalLock_1_24.Wait();
                            try
                            {
                                transientScopeDisposal_1_23.AddRange(allDisposables_0_0_0);
                            }
                            finally
                            {
                                transientScopeDisposalLock_1_24.Release();
                            }

                            // Only reached once the result has been registered with both disposal
                            // collections.
                            return factoryResult_0_16;
                        }
                        catch (Exception exception)
                        {
                            // Passes the failure, together with everything created so far in this
                            // call, to the helper and throws the exception it returns.
                            throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, (currentDisposable_0_0_0), allDisposables_0_0_0);
                        }
                        finally
                        {
                            // Runs on success and on failure. After the decrement, the release
                            // helper receives the disposed flag, the counter and
                            // releaseDisposeAsync_1_22, so it sees the count with this resolution
                            // already ended.
                            Interlocked.Decrement(ref resolutionCounter_1_21);
                            DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                        }
                                            
                    }
                    , local_0_7_8_1_42_1
                    , local_0_2_8_1_631_1
                    , local_0_9_7_7_50_1
                    , local_0_0_0_8_1_72_1
                    );
                    // The provider is pushed before the view model, so the view model ends up
                    // above it on this stack and is met first by anything that pops the stack.
                    currentDisposable_0_0_0.Push(local_0_17_0);
                    // Created with no dependencies. It is assigned through the object initializer,
                    // which runs after the constructor, so the ImageTranslationViewModel
                    // constructor cannot see it yet.
                    ITargetLanguageSearchViewModel local_0_18_5 = new TargetLanguageSearchViewModel();
                    ImageTranslationViewModel local_0_19_1 = new ImageTranslationViewModel
                        (local_0_0_0_8_1_72_1
                        , local_0_1_8_1_399_1
                        , local_0_2_8_1_631_1
                        , local_0_3_8_1_200_1
                        , local_0_4_8_1_222_1
                        , local_0_5_8_1_225_1
                        , local_0_6_8_1_624_1
                        , local_0_7_8_1_42_1
                        , local_0_8_8_1_108_1
                        , local_0_9_7_7_50_1
                        , local_0_10_6_6_331_1
                        , local_0_11_8_6_457_1
                        , local_0_12_10_7_62_1
                        , local_0_13_10_7_138_1
                        , local_0_14_6_2_632_1
                        , local_0_15_6_2_66_1
                        , local_0_16_8_9_69_1
                        , local_0_17_0
                        )
                        { TargetLanguageSearchViewModel = local_0_18_5 };
                    // The view model is the last object pushed, on top of the provider.
                    currentDisposable_0_0_0.Push(local_0_19_1);
                    // Disposal may have begun while the dependencies were being resolved. Throwing
                    // now keeps the new instance out of the cache and hands it to the exception
                    // helper through the stack.
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.ImageTranslation.ImageTranslationViewModel\" instance anymore.");
                    // Registers this build's stack with the container before the instance is
                    // published to the cache field.
                    _disposal_1_5.Push((currentDisposable_0_0_0));
                    // Same locked append as in the factory. The list is usually empty here, since
                    // only the provider's factory is given a list to fill.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(allDisposables_0_0_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Published only after registration succeeds. If anything above throws, the
                    // field stays null and a later call retries the whole build.
                    _containerInstanceFieldImageTranslationViewModel_1_516 = local_0_19_1;                    
                }
                catch (Exception exception)
                {
                    // Hands the failure and the objects created so far, the provider and possibly
                    // the view model, to the helper, then throws what it returns.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, (currentDisposable_0_0_0), allDisposables_0_0_0);
                }
                finally
                {
                    // Balances the increment on every exit from the build, including exceptions.
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                // Releases the local copy taken before waiting, on every exit path, including the
                // early return and exceptions.
                containerInstanceLock_1_517?.Release();
            }
            // Reached only after this thread finished a successful build. Clearing the lock lets
            // later callers, who return from the first check anyway, skip locking entirely. After
            // a failure the lock is kept for the retry.
            _containerInstanceLock_1_517 = null;
            // Returns the field rather than the local, which is the same instance just stored.
            return _containerInstanceFieldImageTranslationViewModel_1_516;
        }        
        /// <summary>
        /// Returns this container's pro-user banner view model, built on first use from the current
        /// user, the user features, the texts view model and the dispatcher scheduler owner, using
        /// the same locked build-once pattern.
        /// </summary>
        private ImageTranslationProUserBannerViewModel GetContainerInstanceImageTranslationProUserBannerViewModel_546_0()
        {
            List<Object> allDisposables_0_0_0 = new List<Object>();
            ConcurrentStack<Object> currentDisposable_0_0_0 = new ConcurrentStack<Object>();
            // Fast path: after the first successful build, callers return here without locking or
            // counting.
            if (_containerInstanceFieldImageTranslationProUserBannerViewModel_1_518 is not null) return _containerInstanceFieldImageTranslationProUserBannerViewModel_1_518;
            // Local copy of the lock so the matching Release uses the instance that was waited on.
            var containerInstanceLock_1_519 = _containerInstanceLock_1_519;
            containerInstanceLock_1_519?.Wait();
            try
            {
                // Rechecked under the lock so that concurrent first callers build only one banner.
                if (_containerInstanceFieldImageTranslationProUserBannerViewModel_1_518 is not null) return _containerInstanceFieldImageTranslationProUserBannerViewModel_1_518;               
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.ImageTranslation.Banners.ImageTranslationProUserBannerViewModel\" instance anymore.");
                try
                {
                    // Counted as an active resolution until the finally block below.
                    Interlocked.Increment(ref resolutionCounter_1_21);                                        
                    // The four dependencies are fetched in constructor order from other container
                    // getters before the banner is built.
                    CurrentUser local_1_0_4_7_45_1 = GetContainerInstanceCurrentUser_44_0();
                    CurrentUserFeatures local_1_1_1_1_65_1 = GetContainerInstanceCurrentUserFeatures_64_0();
                    CurrentTextsViewModel local_1_2_5_5_41_1 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    DispatcherSchedulerOwner local_1_3_7_7_51_1 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    ImageTranslationProUserBannerViewModel local_1_4_1 = new ImageTranslationProUserBannerViewModel
                        (local_1_0_4_7_45_1
                        , local_1_1_1_1_65_1
                        , local_1_2_5_5_41_1
                        , local_1_3_7_7_51_1
                        );
                    // The banner is the only object created directly here, so it is the only entry
                    // pushed onto this build's stack.
                    currentDisposable_0_0_0.Push(local_1_4_1);
                    // Second disposed check, after construction, so a banner built during disposal
                    // is not registered or cached.
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.ImageTranslation.Banners.ImageTranslationProUserBannerViewModel\" instance anymore.");
                    _disposal_1_5.Push((currentDisposable_0_0_0));
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(allDisposables_0_0_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Stored only after registration, so a failed build leaves the field null for
                    // a retry.
                    _containerInstanceFieldImageTranslationProUserBannerViewModel_1_518 = local_1_4_1;                    
                }
                catch (Exception exception)
                {
                    // The exception helper receives the stack, which holds the banner if it was
                    // already constructed.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, (currentDisposable_0_0_0), allDisposables_0_0_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_519?.Release();
            }
            // Cleared only after a successful build, mirroring the other getters.
            _containerInstanceLock_1_519 = null;
            return _containerInstanceFieldImageTranslationProUserBannerViewModel_1_518;
        }        
        /// <summary>
        /// Returns this container's TraceDataBuffer, built on first use with a logger, a time
        /// source and a URL logging filter.
        /// </summary>
        private TraceDataBuffer GetContainerInstanceTraceDataBuffer_554_0()
        {
            List<Object> allDisposables_0_0_0 = new List<Object>();
            ConcurrentStack<Object> currentDisposable_0_0_0 = new ConcurrentStack<Object>();
            // Same fast path and local lock copy as the view model getters.
            if (_containerInstanceFieldTraceDataBuffer_1_520 is not null) return _containerInstanceFieldTraceDataBuffer_1_520;
            var containerInstanceLock_1_521 = _containerInstanceLock_1_521;
            containerInstanceLock_1_521?.Wait();
            try
            {
                // Rechecked under the lock so that only one buffer is ever stored.
                if (_containerInstanceFieldTraceDataBuffer_1_520 is not null) return _containerInstanceFieldTraceDataBuffer_1_520;               
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Interceptors.TraceDataBuffer\" instance anymore.");
                try
                {
                    // Counted as an active resolution until the finally block.
                    Interlocked.Increment(ref resolutionCounter_1_21);                                        
                    Logger local_4_0_4_8_35_1 = GetContainerInstanceLogger_34_0();
                    DateTimeOffsetSource local_4_1_4_7_115_1 = GetContainerInstanceDateTimeOffsetSource_114_0();
                    UrlLoggingFilter local_4_2_4_5_39_1 = GetContainerInstanceUrlLoggingFilter_38_0();
                    // Unlike the view models, the buffer gets its dependencies through property
                    // initializers after a parameterless constructor. Its constructor therefore
                    // runs before Logger, DateTimeOffsetSource and UrlLoggingFilter are set.
                    TraceDataBuffer local_4_3_1 = new TraceDataBuffer(){Logger = local_4_0_4_8_35_1, DateTimeOffsetSource = local_4_1_4_7_115_1, UrlLoggingFilter = local_4_2_4_5_39_1};
                    // The buffer is not pushed onto the stack, so the stack handed to _disposal
                    // below carries no entries from this build.
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Interceptors.TraceDataBuffer\" instance anymore.");
                    _disposal_1_5.Push((currentDisposable_0_0_0));
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(allDisposables_0_0_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Published only after the disposed check and registration succeed.
                    _containerInstanceFieldTraceDataBuffer_1_520 = local_4_3_1;                    
                }
                catch (Exception exception)
                {
                    // On failure the helper receives the stack and list, which hold nothing from
                    // this build.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, (currentDisposable_0_0_0), allDisposables_0_0_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_521?.Release();
            }
            // Later callers skip the lock once a buffer has been stored.
            _containerInstanceLock_1_521 = null;
            return _containerInstanceFieldTraceDataBuffer_1_520;
        }        
        /// <summary>
        /// Returns this container's BlockAnonymousAccountViewModel, built on first use from the
        /// texts view model alone.
        /// </summary>
        private BlockAnonymousAccountViewModel GetContainerInstanceBlockAnonymousAccountViewModel_555_0()
        {
            List<Object> allDisposables_0_0_0 = new List<Object>();
            ConcurrentStack<Object> currentDisposable_0_0_0 = new ConcurrentStack<Object>();
            // Fast path, then the usual local lock copy and recheck.
            if (_containerInstanceFieldBlockAnonymousAccountViewModel_1_522 is not null) return _containerInstanceFieldBlockAnonymousAccountViewModel_1_522;
            var containerInstanceLock_1_523 = _containerInstanceLock_1_523;
            containerInstanceLock_1_523?.Wait();
            try
            {
                if (_containerInstanceFieldBlockAnonymousAccountViewModel_1_522 is not null) return _containerInstanceFieldBlockAnonymousAccountViewModel_1_522;               
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockAnonymousAccountViewModel\" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);                                        
                    // Built in one expression with the texts view model fetched inline, so a
                    // failure in that getter skips the constructor and goes to the catch.
                    BlockAnonymousAccountViewModel local_5_0_1 = new BlockAnonymousAccountViewModel(GetContainerInstanceCurrentTextsViewModel_40_0());
                    // As with the trace buffer, the new object is not pushed onto the stack, so
                    // nothing from this build enters it.
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockAnonymousAccountViewModel\" instance anymore.");
                    _disposal_1_5.Push((currentDisposable_0_0_0));
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(allDisposables_0_0_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Stored only after registration. A failed build leaves the field null so a
                    // later call retries.
                    _containerInstanceFieldBlockAnonymousAccountViewModel_1_522 = local_5_0_1;                    
                }
                catch (Exception exception)
                {
                    // Same exception path as the other getters.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, (currentDisposable_0_0_0), allDisposables_0_0_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_523?.Release();
            }
            // Cleared only after a successful build by this thread.
            _containerInstanceLock_1_523 = null;
            return _containerInstanceFieldBlockAnonymousAccountViewModel_1_522;
        }        
        /// <summary>
        /// Returns this container's BlockFreeAccountViewModel, built on first use from a
        /// hidden-menu availability object, the current user, the dispatcher scheduler owner and
        /// the texts view model.
        /// </summary>
        private BlockFreeAccountViewModel GetContainerInstanceBlockFreeAccountViewModel_556_0()
        {
            List<Object> allDisposables_0_0_0 = new List<Object>();
            ConcurrentStack<Object> currentDisposable_0_0_0 = new ConcurrentStack<Object>();
            // Fast path, then the usual local lock copy and recheck.
            if (_containerInstanceFieldBlockFreeAccountViewModel_1_524 is not null) return _containerInstanceFieldBlockFreeAccountViewModel_1_524;
            var containerInstanceLock_1_525 = _containerInstanceLock_1_525;
            containerInstanceLock_1_525?.Wait();
            try
            {
                if (_containerInstanceFieldBlockFreeAccountViewModel_1_524 is not null) return _containerInstanceFieldBlockFreeAccountViewModel_1_524;               
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockFreeAccountViewModel\" instance anymore.");
                try
                {
                    // Counted as an active resolution until the finally block.
                    Interlocked.Increment(ref resolutionCounter_1_21);                                        
                    // HiddenMenuAvailable is created fresh over the app-specific paths on each
                    // build attempt, rather than fetched from a container getter like the other
                    // three dependencies.
                    HiddenMenuAvailable local_6_0_4_7_88_1 = new HiddenMenuAvailable(GetContainerInstanceAppSpecificPaths_87_0());
                    CurrentUser local_6_1_1_1_45_1 = GetContainerInstanceCurrentUser_44_0();
                    DispatcherSchedulerOwner local_6_2_1_2_51_1 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
                    CurrentTextsViewModel local_6_3_1_2_41_1 = GetContainerInstanceCurrentTextsViewModel_40_0();
                    BlockFreeAccountViewModel local_6_4_1 = new BlockFreeAccountViewModel
                        (local_6_0_4_7_88_1
                        , local_6_1_1_1_45_1
                        , local_6_2_1_2_51_1
                        , local_6_3_1_2_41_1
                        );
                    // Only the view model is pushed. The HiddenMenuAvailable it receives is not
                    // added to the stack.
                    currentDisposable_0_0_0.Push(local_6_4_1);
                    // Second disposed check, so an object built while disposal started is handed
                    // to the exception helper instead of being cached.
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockFreeAccountViewModel\" instance anymore.");
                    _disposal_1_5.Push((currentDisposable_0_0_0));
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(allDisposables_0_0_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Published after registration. If anything above throws, the field stays
                    // null.
                    _containerInstanceFieldBlockFreeAccountViewModel_1_524 = local_6_4_1;                    
                }
                catch (Exception exception)
                {
                    // The stack passed to the helper holds the view model if it was already
                    // constructed.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, (currentDisposable_0_0_0), allDisposables_0_0_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_525?.Release();
            }
            // Later callers skip the lock once the view model is stored.
            _containerInstanceLock_1_525 = null;
            return _containerInstanceFieldBlockFreeAccountViewModel_1_524;
        }        
        /// <summary>
        /// Returns this container's BlockSubscriptionExpiredViewModel. It has the same shape as the
        /// anonymous-account getter, with only the texts view model as a dependency.
        /// </summary>
        private BlockSubscriptionExpiredViewModel GetContainerInstanceBlockSubscriptionExpiredViewModel_557_0()
        {
            List<Object> allDisposables_0_0_0 = new List<Object>();
            ConcurrentStack<Object> currentDisposable_0_0_0 = new ConcurrentStack<Object>();
            // Fast path, then the usual local lock copy and recheck.
            if (_containerInstanceFieldBlockSubscriptionExpiredViewModel_1_526 is not null) return _containerInstanceFieldBlockSubscriptionExpiredViewModel_1_526;
            var containerInstanceLock_1_527 = _containerInstanceLock_1_527;
            containerInstanceLock_1_527?.Wait();
            try
            {
                if (_containerInstanceFieldBlockSubscriptionExpiredViewModel_1_526 is not null) return _containerInstanceFieldBlockSubscriptionExpiredViewModel_1_526;               
                if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockSubscriptionExpiredViewModel\" instance anymore.");
                try
                {
                    Interlocked.Increment(ref resolutionCounter_1_21);                                        
                    // Constructed with the texts view model fetched inline. The new object is not
                    // pushed onto the stack.
                    BlockSubscriptionExpiredViewModel local_7_0_1 = new BlockSubscriptionExpiredViewModel(GetContainerInstanceCurrentTextsViewModel_40_0());
                    // Rechecked after construction because disposal may have started during the
                    // build.
                    if (Disposed_1_2) throw new ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockSubscriptionExpiredViewModel\" instance anymore.");
                    _disposal_1_5.Push((currentDisposable_0_0_0));
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(allDisposables_0_0_0);
                    }
                    finally
                    {
                        transientScopeDisposalLock_1_24.Release();
                    }

                    // Stored only after registration, so a failed build can be retried.
                    _containerInstanceFieldBlockSubscriptionExpiredViewModel_1_526 = local_7_0_1;                    
                }
                catch (Exception exception)
                {
                    // Same exception path as the other getters.
                    throw DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, (currentDisposable_0_0_0), allDisposables_0_0_0);
                }
                finally
                {
                    Interlocked.Decrement(ref resolutionCounter_1_21);
                    DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            finally
            {
                containerInstanceLock_1_527?.Release();
            }
            // Cleared only after a successful build. A failure keeps the lock so a retry is still
            // serialized.
            _containerInstanceLock_1_527 = null;
            return _containerInstanceFieldBlockSubscriptionExpiredViewModel_1_526;
        }
    }
}
