/*
 * Builds view models, views, audio objects and voice sessions for the container. Shared
 * dependencies come from GetContainerInstance accessors, and caller arguments go into constructors
 * or init-only properties. Each factory takes a ConcurrentStack and a List. The deferred factories
 * fill these collections as scope-wide and per-transient disposal lists, and three methods push
 * their result onto the stack. Deferred creation (a Func per query-parameter tuple and two Lazy
 * wrappers) checks Disposed_1_2 before and after building, counts itself in
 * resolutionCounter_1_21, and merges its collections into the container only after it succeeds.
 * Obsolete-member warnings CS0612 and CS0618 are off for the whole file and come back on at its
 * end.
 */
#pragma warning disable 612, 618

// ReSharper disable RedundantNameQualifier
// ReSharper disable  InconsistentNaming
// ReSharper disable  LocalizableElement
// ReSharper disable  PartialTypeWithSinglePart
// ReSharper disable  StringLiteralTypo
// ReSharper disable  RedundantStringInterpolation
// ReSharper disable  RedundantTypeArgumentsOfMethod
// ReSharper disable  UnusedParameter.Local

namespace DeepL.DI
{
    internal sealed partial class Container :
        MrMeeseeks.DIE.IDisposableRange_0_9
        , Container.ITransientScope_1_27
    {
        /// <summary>
        /// Builds the manage-query-parameters view model and gives it a factory delegate, so it can
        /// create one child view model per (string, string) tuple later, outside this call. The
        /// finished instance is pushed onto the caller's scope stack, so it lives and is disposed
        /// with that scope, not with a transient.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuManageQueryParametersViewModel CreateIHiddenMenuManageQueryParametersViewModel_757_4(global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuWebViewViewModel iHiddenMenuWebViewViewModel_757_0, global::System.Collections.Generic.IEnumerable<global::System.Tuple<global::System.String, global::System.String>> iEnumerable_757_1, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_757_2, global::System.Collections.Generic.List<global::System.Object> list_757_3)
        {
            // Each call of this delegate is a resolution of its own. It does not reuse the
            // collections of the outer call, because it may run long after that call returned.
            // Throws ObjectDisposedException once the container is disposed.
            global::System.Func<global::System.Tuple<global::System.String, global::System.String>, global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuQueryParameterViewModel> func_794_1 = tuple_811_0 =>
            {
                // These are new for every tuple, so objects built for one parameter row are
                // tracked apart from every other row until they are merged into the container
                // below.
                var collectionOfInstancesWhichWillBeDisposedWithTransient_811_3 = new global::System.Collections.Generic.List<global::System.Object>();
                var collectionOfInstancesWhichWillBeDisposedWithScope_811_2 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                // Checked before any work, so a delegate held by the view model after container
                // disposal fails fast instead of building objects nobody would dispose.
                if (Disposed_1_2 == true)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuQueryParameterViewModel\" instance anymore.");
                }

                // The try covers the counter, the creation and the registration. Any failure,
                // including the second disposal check, reaches the catch with both local
                // collections still unmerged.
                try
                {
                    // Marks a resolution in flight. With two tuples resolving at once the counter
                    // reaches 2 and is back to 0 only after both finally blocks ran, which the
                    // disposal release call below reads.
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Passes the fresh stack and list in the same positions the outer method
                    // received its own, so anything the child creation registers lands in these
                    // locals.
                    var result_811_1 = this.CreateIHiddenMenuQueryParameterViewModel_826_3(tuple_811_0, collectionOfInstancesWhichWillBeDisposedWithScope_811_2, collectionOfInstancesWhichWillBeDisposedWithTransient_811_3);
                    // Disposal may have started while the child was being built. Throwing here,
                    // before the Push and AddRange, keeps objects made after disposal out of
                    // _disposal_1_5 and transientScopeDisposal_1_23, which may already have been
                    // processed.
                    if (Disposed_1_2 == true)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuQueryParameterViewModel\" instance anymore.");
                    }

                    // The whole per-call stack is pushed as one entry, so everything this
                    // resolution tied to the scope is disposed together with the container's other
                    // scope entries.
                    this._disposal_1_5.Push(collectionOfInstancesWhichWillBeDisposedWithScope_811_2);
                    // transientScopeDisposal_1_23 is a plain List shared by every deferred
                    // resolution, so AddRange is done only while this lock is held. Concurrent
                    // delegate calls would otherwise corrupt it.
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        // Moves the per-transient objects of this call into the container-wide
                        // list. An empty list adds nothing.
                        this.transientScopeDisposal_1_23.AddRange(collectionOfInstancesWhichWillBeDisposedWithTransient_811_3);
                    }
                    finally
                    {
                        // Released in finally so a throwing AddRange cannot leave the lock held
                        // and block every later deferred resolution.
                        this.transientScopeDisposalLock_1_24.Release();
                    }

                    return result_811_1;
                }
                catch (global::System.Exception exception)
                {
                    // Hands the caught exception and both unmerged collections to
                    // DisposeUtility_0_0 and throws the exception it returns, so the caller sees a
                    // single exception even when cleanup is involved.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, collectionOfInstancesWhichWillBeDisposedWithScope_811_2, collectionOfInstancesWhichWillBeDisposedWithTransient_811_3);
                }
                finally
                {
                    // Runs on success and on failure alike, so each Increment above is matched
                    // exactly once and the counter cannot drift upward.
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    // Called after the decrement, so _disposed_1_0, the counter and
                    // releaseDisposeAsync_1_22 are examined with this resolution no longer
                    // counted. A disposal waiting on in-flight resolutions can then proceed once
                    // the count reaches zero.
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            }
            ;
            // The constructor takes the tuples first and the web-view view model second, the
            // reverse of this method's parameters. The delegate is passed last.
            global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuManageQueryParametersViewModel localInstance_800_0 = new global::DeepL.ViewModels.HiddenMenu.WebView.HiddenMenuManageQueryParametersViewModel(iEnumerable_757_1, iHiddenMenuWebViewViewModel_757_0, func_794_1);
            // Registers the instance with the caller's scope. The objects the delegate creates are
            // registered separately, each in its own collections.
            concurrentStack_757_2.Push(localInstance_800_0);
            return localInstance_800_0;
        }

        /// <summary>
        /// Wraps a single usage-history item. Cultures and the date-time-offset source come from
        /// container accessors, so every record built here receives the objects those accessors
        /// return.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.FeatureUsageHistory.IFeatureUsageHistoryRecordViewModel CreateIFeatureUsageHistoryRecordViewModel_770_3(global::DeepL.Models.FeatureUsageHistory.FeatureUsageHistoryItem featureUsageHistoryItem_770_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_770_1, global::System.Collections.Generic.List<global::System.Object> list_770_2)
        {
            var cultures_770_0 = GetContainerInstanceCultures_220_0();
            var dateTimeOffsetSource_770_1 = GetContainerInstanceDateTimeOffsetSource_114_0();
            #pragma warning disable 618
            // The date-time-offset source is cast to IDateTimeOffsetSource, so the object returned
            // by the accessor must implement that interface or this line throws
            // InvalidCastException.
            var return_770_0 = new global::DeepL.ViewModels.HiddenMenu.FeatureUsageHistory.FeatureUsageHistoryRecordViewModel(featureUsageHistoryItem_770_0, cultures_770_0, (global::DeepL.Utilities.IDateTimeOffsetSource)dateTimeOffsetSource_770_1);
            #pragma warning restore 618
            return return_770_0;
        }

        /// <summary>
        /// Combines the current user and the feature-gate persistence with one gate item. The item
        /// is the last constructor argument even though it is this method's first parameter.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.FeatureGates.IFeatureGateItemViewModel CreateIFeatureGateItemViewModel_771_3(global::DeepL.Models.FeatureGates.FeatureGateItem featureGateItem_771_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_771_1, global::System.Collections.Generic.List<global::System.Object> list_771_2)
        {
            var currentUser_771_0 = GetContainerInstanceCurrentUser_44_0();
            var featureGatesPersistence_771_1 = GetContainerInstanceFeatureGatesPersistence_47_0();
            var return_771_0 = new global::DeepL.ViewModels.HiddenMenu.FeatureGates.FeatureGateItemViewModel(currentUser_771_0, featureGatesPersistence_771_1, featureGateItem_771_0);
            return return_771_0;
        }

        /// <summary>
        /// Needs no caller input. All three dependencies are obtained from container accessors, and
        /// the result is not pushed onto the scope stack.
        /// </summary>
        private global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel CreateIImageTranslationFailedViewModel_772_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_772_0, global::System.Collections.Generic.List<global::System.Object> list_772_1)
        {
            var currentTextsViewModel_772_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
            var displayFeaturesModalView_772_1 = GetContainerInstanceDisplayFeaturesModalView_224_0();
            var displayScreenCaptureView_772_2 = GetContainerInstanceDisplayScreenCaptureView_221_0();
            var return_772_0 = new global::DeepL.ViewModels.ImageTranslation.ImageTranslationFailedViewModel(currentTextsViewModel_772_0, displayFeaturesModalView_772_1, displayScreenCaptureView_772_2);
            return return_772_0;
        }

        /// <summary>
        /// The view gets the dispatcher scheduler owner cast to IHaveMainScheduler, first, and the
        /// view model it displays, second.
        /// </summary>
        private global::DeepL.Views.ImageTranslation.ImageTranslationFailedView CreateImageTranslationFailedView_773_3(global::DeepL.ViewModels.ImageTranslation.IImageTranslationFailedViewModel iImageTranslationFailedViewModel_773_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_773_1, global::System.Collections.Generic.List<global::System.Object> list_773_2)
        {
            var dispatcherSchedulerOwner_773_0 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            #pragma warning disable 618
            var return_773_0 = new global::DeepL.Views.ImageTranslation.ImageTranslationFailedView((global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_773_0, iImageTranslationFailedViewModel_773_0);
            #pragma warning restore 618
            return return_773_0;
        }

        /// <summary>
        /// Parameter order differs from the constructor: a call with ("x", 5, p) builds
        /// QuickTranslateShortcutText(5, p, "x"). Any reordering of either signature has to be
        /// mirrored here.
        /// </summary>
        private global::DeepL.Models.Browser.QuickTranslateShortcutText CreateQuickTranslateShortcutText_791_5(global::System.String string_791_0, global::System.Int32 int32_791_1, global::System.IntPtr intPtr_791_2, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_791_3, global::System.Collections.Generic.List<global::System.Object> list_791_4)
        {
            #pragma warning disable 618
            var return_791_0 = new global::DeepL.Models.Browser.QuickTranslateShortcutText(int32_791_1, intPtr_791_2, string_791_0);
            #pragma warning restore 618
            return return_791_0;
        }

        /// <summary>
        /// The caller supplies the string and the settings object, and the container supplies the
        /// logger and the file system, each cast to the interface the constructor expects.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.IHiddenMenuEnvironmentFileCustomViewModel CreateIHiddenMenuEnvironmentFileCustomViewModel_792_4(global::System.String string_792_0, global::DeepL.ViewModels.Settings.SettingsDto settingsDto_792_1, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_792_2, global::System.Collections.Generic.List<global::System.Object> list_792_3)
        {
            var logger_792_0 = GetContainerInstanceLogger_34_0();
            var fileSystem_792_1 = GetContainerInstanceFileSystem_106_0();
            #pragma warning disable 618
            var return_792_0 = new global::DeepL.ViewModels.HiddenMenu.HiddenMenuEnvironmentFileCustomViewModel(string_792_0, settingsDto_792_1, (global::DeepL.Utilities.Logging.ILogger)logger_792_0, (global::DeepL.Utilities.FileSystem.IFileSystem)fileSystem_792_1);
            #pragma warning restore 618
            return return_792_0;
        }

        /// <summary>
        /// Builds an A/B experiment override row from a name, a number and an experiment type. Its
        /// override container is picked by DIE_Factory_IAbFlagSystemOverwriteContainer from two
        /// lazily built candidates.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.Experiments.IAbExperimentOverwriteViewModel CreateIAbExperimentOverwriteViewModel_798_5(global::System.String string_798_0, global::System.Int32 int32_798_1, global::DeepL.Models.ABExperimentation.AbExperimentType abExperimentType_798_2, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_798_3, global::System.Collections.Generic.List<global::System.Object> list_798_4)
        {
            var uiTestManager_798_0 = GetContainerInstanceUiTestManager_97_0();
            // Wrapped in Lazy so this container is built only if the chosen factory reads Value.
            // With the default thread-safety mode of this Lazy constructor, concurrent reads build
            // it once, and an exception from the first build is cached and rethrown on later
            // reads.
            var abFlagSystemOverwriteContainer_798_1 = new global::System.Lazy<global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer>(() =>
            {
                var collectionOfInstancesWhichWillBeDisposedWithTransient_799_0 = new global::System.Collections.Generic.List<global::System.Object>();
                var collectionOfInstancesWhichWillBeDisposedWithScope_799_1 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                if (Disposed_1_2 == true)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
                }

                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    // Runs the same guarded sequence as the query-parameter delegate: check
                    // disposal, count, create, check again, and only then register both
                    // collections.
                    var result_800_0 = this.CreateAbFlagSystemOverwriteContainer_460_2(collectionOfInstancesWhichWillBeDisposedWithScope_799_1, collectionOfInstancesWhichWillBeDisposedWithTransient_799_0);
                    if (Disposed_1_2 == true)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
                    }

                    // Registration happens at Value time, not when this method runs. A Lazy that
                    // is never read leaves nothing in _disposal_1_5 or
                    // transientScopeDisposal_1_23.
                    this._disposal_1_5.Push(collectionOfInstancesWhichWillBeDisposedWithScope_799_1);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        this.transientScopeDisposal_1_23.AddRange(collectionOfInstancesWhichWillBeDisposedWithTransient_799_0);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }

                    return result_800_0;
                }
                catch (global::System.Exception exception)
                {
                    // A failure here propagates out of Lazy.Value to whoever read it, which may be
                    // well after CreateIAbExperimentOverwriteViewModel_798_5 returned.
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, collectionOfInstancesWhichWillBeDisposedWithScope_799_1, collectionOfInstancesWhichWillBeDisposedWithTransient_799_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            })
            ;
            // Second candidate with the same deferred, guarded creation, so constructing the view
            // model never builds the candidate that goes unused.
            var uiTestAbFlagSystemOverrideContainer_798_2 = new global::System.Lazy<global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer>(() =>
            {
                var collectionOfInstancesWhichWillBeDisposedWithTransient_801_0 = new global::System.Collections.Generic.List<global::System.Object>();
                var collectionOfInstancesWhichWillBeDisposedWithScope_801_1 = new global::System.Collections.Concurrent.ConcurrentStack<global::System.Object>();
                if (Disposed_1_2 == true)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
                }

                try
                {
                    global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    var result_802_0 = this.CreateUiTestAbFlagSystemOverrideContainer_461_2(collectionOfInstancesWhichWillBeDisposedWithScope_801_1, collectionOfInstancesWhichWillBeDisposedWithTransient_801_0);
                    if (Disposed_1_2 == true)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", $"[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
                    }

                    this._disposal_1_5.Push(collectionOfInstancesWhichWillBeDisposedWithScope_801_1);
                    this.transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        this.transientScopeDisposal_1_23.AddRange(collectionOfInstancesWhichWillBeDisposedWithTransient_801_0);
                    }
                    finally
                    {
                        this.transientScopeDisposalLock_1_24.Release();
                    }

                    return result_802_0;
                }
                catch (global::System.Exception exception)
                {
                    throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, collectionOfInstancesWhichWillBeDisposedWithScope_801_1, collectionOfInstancesWhichWillBeDisposedWithTransient_801_0);
                }
                finally
                {
                    global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            })
            ;
            // The factory receives the test manager and both unevaluated Lazy instances. Which
            // candidate it returns is decided there, and only that one's Value needs to be read.
            var iAbFlagSystemOverwriteContainer_798_1 = DIE_Factory_IAbFlagSystemOverwriteContainer(uiTestManager_798_0, abFlagSystemOverwriteContainer_798_1, uiTestAbFlagSystemOverrideContainer_798_2);
            var abFlagSystem_798_2 = GetContainerInstanceAbFlagSystem_357_0();
            #pragma warning disable 618
            // The number comes before the string in the constructor, the reverse of this method's
            // parameters, and the flag system is cast to IAbFlagSystem.
            var return_798_0 = new global::DeepL.ViewModels.HiddenMenu.Experiments.AbExperimentOverwriteViewModel(int32_798_1, string_798_0, abExperimentType_798_2, iAbFlagSystemOverwriteContainer_798_1, (global::DeepL.Models.ABExperimentation.IAbFlagSystem)abFlagSystem_798_2);
            #pragma warning restore 618
            return return_798_0;
        }

        /// <summary>
        /// The request is used twice: as the constructor argument and as the input to the voice
        /// service accessor. The other services are set through init-only properties after
        /// construction.
        /// </summary>
        private global::DeepL.Models.Voice.AudioTranslation.IAudioTranslation CreateIAudioTranslation_799_3(global::DeepL.Models.Voice.AudioTranslation.AudioTranslationRequest audioTranslationRequest_799_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_799_1, global::System.Collections.Generic.List<global::System.Object> list_799_2)
        {
            // Unlike the other accessors here, this one takes an argument, so the voice service
            // can depend on the specific request.
            var voiceService_799_0 = GetContainerInstanceVoiceService_831_1(audioTranslationRequest_799_0);
            var nAudioService_799_1 = GetContainerInstanceNAudioService_761_0();
            var appIndependentSchedulersOwner_799_2 = GetContainerInstanceAppIndependentSchedulersOwner_46_0();
            var return_799_0 = new global::DeepL.Models.Voice.AudioTranslation.AudioTranslation(audioTranslationRequest_799_0)
            {
                // Property initializers run after the constructor, so the constructor body cannot
                // yet read VoiceService, AudioService or HaveBackgroundScheduler.
                VoiceService = voiceService_799_0, AudioService = (global::DeepL.Utilities.Audio.IAudioService)nAudioService_799_1, HaveBackgroundScheduler = (global::DeepL.Utilities.Scheduling.IHaveBackgroundScheduler)appIndependentSchedulersOwner_799_2,
            };
            return return_799_0;
        }

        /// <summary>
        /// Pairs one received message string with the date-time source, cast to IDateTimeSource.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.BrExt.IReceivedMessageViewModel CreateIReceivedMessageViewModel_800_3(global::System.String string_800_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_800_1, global::System.Collections.Generic.List<global::System.Object> list_800_2)
        {
            var dateDateTimeSource_800_0 = GetContainerInstanceDateDateTimeSource_116_0();
            #pragma warning disable 618
            var return_800_0 = new global::DeepL.ViewModels.HiddenMenu.BrExt.ReceivedMessageViewModel(string_800_0, (global::DeepL.Utilities.IDateTimeSource)dateDateTimeSource_800_0);
            #pragma warning restore 618
            return return_800_0;
        }

        /// <summary>
        /// Passes the string and the 64-bit value straight through in the same order. There are no
        /// container dependencies and nothing is registered for disposal.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.IOverwriteUserFeaturesDocTransViewModel CreateIOverwriteUserFeaturesDocTransViewModel_801_4(global::System.String string_801_0, global::System.Int64 int64_801_1, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_801_2, global::System.Collections.Generic.List<global::System.Object> list_801_3)
        {
            var return_801_0 = new global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.OverwriteUserFeaturesDocTransViewModel(string_801_0, int64_801_1);
            return return_801_0;
        }

        private global::DeepL.ViewModels.Localization.ILocalizationEditEntryViewModel CreateILocalizationEditEntryViewModel_802_5(global::System.Action<global::System.String> action_802_0, global::System.String string_802_1, global::System.Func<global::System.String> func_802_2, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_802_3, global::System.Collections.Generic.List<global::System.Object> list_802_4)
        {
            // The constructor takes the string, then the getter, then the setter action, while
            // this method receives the action first.
            var return_802_0 = new global::DeepL.ViewModels.Localization.LocalizationEditEntryViewModel(string_802_1, func_802_2, action_802_0);
            return return_802_0;
        }

        /// <summary>
        /// Wraps a single sent-statistic entry with no further dependencies.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.ISentStatisticViewModel CreateISentStatisticViewModel_803_3(global::DeepL.Models.Statistics.ISentStatistic iSentStatistic_803_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_803_1, global::System.Collections.Generic.List<global::System.Object> list_803_2)
        {
            var return_803_0 = new global::DeepL.ViewModels.HiddenMenu.SentStatisticViewModel(iSentStatistic_803_0);
            return return_803_0;
        }

        /// <summary>
        /// Takes four container dependencies, each cast to the interface the constructor expects.
        /// It is one of three factories here that register their result on the scope stack.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.ExternalFocus.IFocusedExternalElementViewModel CreateIFocusedExternalElementViewModel_804_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_804_0, global::System.Collections.Generic.List<global::System.Object> list_804_1)
        {
            var automationManager_804_0 = GetContainerInstanceAutomationManager_290_0();
            var dispatcherSchedulerOwner_804_1 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            var instancePreferencesHandling_804_2 = GetContainerInstanceInstancePreferencesHandling_41_0();
            var mainWindowActivationObserver_804_3 = GetContainerInstanceMainWindowActivationObserver_52_0();
            #pragma warning disable 618
            var return_804_0 = new global::DeepL.ViewModels.HiddenMenu.ExternalFocus.FocusedExternalElementViewModel((global::DeepL.Utilities.Automation.IAutomationManager)automationManager_804_0, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_804_1, (global::DeepL.Models.OptionsHandling.IInstancePreferencesHandling)instancePreferencesHandling_804_2, (global::DeepL.ViewModels.MainWindow.Display.IMainWindowActivationObserver)mainWindowActivationObserver_804_3);
            #pragma warning restore 618
            // Pushing ties the view model's disposal to the caller's scope rather than leaving it
            // to whoever holds the reference.
            concurrentStack_804_0.Push(return_804_0);
            return return_804_0;
        }

        /// <summary>
        /// The view receives the view model first, then the main scheduler owner, the point
        /// transformer and the logger.
        /// </summary>
        private global::DeepL.Views.HiddenMenu.ExternalFocus.FocusedExternalElementView CreateFocusedExternalElementView_805_3(global::DeepL.ViewModels.HiddenMenu.ExternalFocus.IFocusedExternalElementViewModel iFocusedExternalElementViewModel_805_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_805_1, global::System.Collections.Generic.List<global::System.Object> list_805_2)
        {
            var dispatcherSchedulerOwner_805_0 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            var pointTransformer_805_1 = GetContainerInstancePointTransformer_141_0();
            var logger_805_2 = GetContainerInstanceLogger_34_0();
            #pragma warning disable 618
            var return_805_0 = new global::DeepL.Views.HiddenMenu.ExternalFocus.FocusedExternalElementView(iFocusedExternalElementViewModel_805_0, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_805_0, (global::DeepL.Views.Helper.IPointTransformer)pointTransformer_805_1, (global::DeepL.Utilities.Logging.ILogger)logger_805_2);
            #pragma warning restore 618
            return return_805_0;
        }

        /// <summary>
        /// The event aggregator is passed as IEventPublisher, so this view model gets that
        /// interface rather than the aggregator type.
        /// </summary>
        private global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel CreateITranslationHistoryOptInViewModel_808_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_808_0, global::System.Collections.Generic.List<global::System.Object> list_808_1)
        {
            var currentTextsViewModel_808_0 = GetContainerInstanceCurrentTextsViewModel_40_0();
            var displayExternalSites_808_1 = GetContainerInstanceDisplayExternalSites_134_0();
            var eventAggregator_808_2 = GetContainerInstanceEventAggregator_61_0();
            #pragma warning disable 618
            var return_808_0 = new global::DeepL.ViewModels.TranslationHistory.TranslationHistoryOptInViewModel((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTextsViewModel_808_0, (global::DeepL.ViewModels.Dialogs.Display.IDisplayExternalSites)displayExternalSites_808_1, (global::DeepL.Utilities.Events.IEventPublisher)eventAggregator_808_2);
            #pragma warning restore 618
            return return_808_0;
        }

        /// <summary>
        /// The view gets its own opt-in view model plus the translation history view model from the
        /// container, cast to ITranslationHistoryViewModel.
        /// </summary>
        private global::DeepL.Views.TranslationHistory.TranslationHistoryOptInView CreateTranslationHistoryOptInView_809_3(global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryOptInViewModel iTranslationHistoryOptInViewModel_809_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_809_1, global::System.Collections.Generic.List<global::System.Object> list_809_2)
        {
            var translationHistoryViewModel_809_0 = GetContainerInstanceTranslationHistoryViewModel_59_0();
            var return_809_0 = new global::DeepL.Views.TranslationHistory.TranslationHistoryOptInView(iTranslationHistoryOptInViewModel_809_0, (global::DeepL.ViewModels.TranslationHistory.ITranslationHistoryViewModel)translationHistoryViewModel_809_0);
            return return_809_0;
        }

        /// <summary>
        /// Target of the delegate built in CreateIHiddenMenuManageQueryParametersViewModel_757_4.
        /// Each tuple passed to that delegate becomes one view model here.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuQueryParameterViewModel CreateIHiddenMenuQueryParameterViewModel_826_3(global::System.Tuple<global::System.String, global::System.String> tuple_826_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_826_1, global::System.Collections.Generic.List<global::System.Object> list_826_2)
        {
            var return_826_0 = new global::DeepL.ViewModels.HiddenMenu.WebView.HiddenMenuQueryParameterViewModel(tuple_826_0);
            return return_826_0;
        }

        /// <summary>
        /// Parameterless construction, and nothing is registered for disposal.
        /// </summary>
        private global::DeepL.ViewModels.HiddenMenu.Experiments.ICreateWebExperimentOverrideViewModel CreateICreateWebExperimentOverrideViewModel_827_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_827_0, global::System.Collections.Generic.List<global::System.Object> list_827_1)
        {
            var return_827_0 = new global::DeepL.ViewModels.HiddenMenu.Experiments.CreateWebExperimentOverrideViewModel();
            return return_827_0;
        }

        /// <summary>
        /// The window is built around the view model passed in, so the caller decides which
        /// override view model it edits.
        /// </summary>
        private global::DeepL.Views.HiddenMenu.CreateWebExperimentOverrideWindow CreateCreateWebExperimentOverrideWindow_828_3(global::DeepL.ViewModels.HiddenMenu.Experiments.ICreateWebExperimentOverrideViewModel iCreateWebExperimentOverrideViewModel_828_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_828_1, global::System.Collections.Generic.List<global::System.Object> list_828_2)
        {
            var return_828_0 = new global::DeepL.Views.HiddenMenu.CreateWebExperimentOverrideWindow(iCreateWebExperimentOverrideViewModel_828_0);
            return return_828_0;
        }

        /// <summary>
        /// Pairs the capture info with the logger and pushes the capture onto the caller's scope
        /// stack, so its lifetime follows that scope.
        /// </summary>
        private global::DeepL.Utilities.Audio.NAudioCapture CreateNAudioCapture_829_3(global::DeepL.Utilities.Audio.NAudioCaptureInfo nAudioCaptureInfo_829_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_829_1, global::System.Collections.Generic.List<global::System.Object> list_829_2)
        {
            var logger_829_0 = GetContainerInstanceLogger_34_0();
            var localInstance_829_0 = new global::DeepL.Utilities.Audio.NAudioCapture(nAudioCaptureInfo_829_0, logger_829_0);
            // The push happens before the return, so the capture is already registered when the
            // caller receives it, even if the caller never disposes it itself.
            concurrentStack_829_1.Push(localInstance_829_0);
            return localInstance_829_0;
        }

        /// <summary>
        /// Wraps an NAudio MMDevice. No logger or other dependency is injected, and nothing is
        /// registered for disposal.
        /// </summary>
        private global::DeepL.Utilities.Audio.NAudioDevice CreateNAudioDevice_830_3(global::NAudio.CoreAudioApi.MMDevice mMDevice_830_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_830_1, global::System.Collections.Generic.List<global::System.Object> list_830_2)
        {
            var return_830_0 = new global::DeepL.Utilities.Audio.NAudioDevice(mMDevice_830_0);
            return return_830_0;
        }

        /// <summary>
        /// Creation is delegated to a new DIE_DefaultTransientScope. The scope is added to the
        /// caller's transient list, so its disposal follows the transient that requested the
        /// display.
        /// </summary>
        private global::DeepL.Views.MiniDeepL.QuickWrite.Nudge.QuickWriteNudgeDisplay CreateQuickWriteNudgeDisplay_860_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_860_0, global::System.Collections.Generic.List<global::System.Object> list_860_1)
        {
            // Container_214_8 is set to this container before any use, so the transient scope can
            // reach the container while it creates the display.
            var defaultTransientScope_860_0 = new global::DeepL.DI.Container.DIE_DefaultTransientScope { Container_214_8 = this };
            // Added before creation, so the scope is already tracked in the list if
            // CreateTransientScopeQuickWriteNudgeDisplay_884_1 throws.
            list_860_1.Add(defaultTransientScope_860_0);
            #pragma warning disable 618
            // The same transient list is passed on, so objects the scope registers end up beside
            // the scope itself in the caller's list.
            var instance_860_1 = defaultTransientScope_860_0.CreateTransientScopeQuickWriteNudgeDisplay_884_1(list_860_1);
            #pragma warning restore 618
            return instance_860_1;
        }
        /// <summary>
        /// Same pattern as the quick-write nudge: a fresh default transient scope, registered in
        /// the caller's list first, then asked to build the quick-translate display.
        /// </summary>
        private global::DeepL.Views.MiniDeepL.QuickTranslate.Nudge.QuickTranslateNudgeDisplay CreateQuickTranslateNudgeDisplay_868_2(global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_868_0, global::System.Collections.Generic.List<global::System.Object> list_868_1)
        {
            var defaultTransientScope_868_0 = new global::DeepL.DI.Container.DIE_DefaultTransientScope { Container_214_8 = this };
            list_868_1.Add(defaultTransientScope_868_0);
            #pragma warning disable 618
            var instance_868_1 = defaultTransientScope_868_0.CreateTransientScopeQuickTranslateNudgeDisplay_890_1(list_868_1);
            #pragma warning restore 618
            return instance_868_1;
        }

        private global::DeepL.Models.Voice.IVoiceSession CreateIVoiceSession_869_5(global::DeepL.Rpc.Voice.Grpc.VoiceDuplexStream voiceDuplexStream_869_0, global::DeepL.Models.Voice.VoiceSessionId voiceSessionId_869_1, global::DeepL.Rpc.Voice.Grpc.VoiceInformationStream voiceInformationStream_869_2, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_869_3, global::System.Collections.Generic.List<global::System.Object> list_869_4)
        {
            // The session id goes first in the constructor, ahead of the duplex and information
            // streams, unlike this method's parameter order.
            var return_869_0 = new global::DeepL.Rpc.Voice.VoiceSession(voiceSessionId_869_1, voiceDuplexStream_869_0, voiceInformationStream_869_2);
            return return_869_0;
        }

        private global::DeepL.Models.Voice.IVoiceTranscriptionSession CreateIVoiceTranscriptionSession_870_3(global::DeepL.Rpc.Voice.Grpc.VoiceTranscriptionStream voiceTranscriptionStream_870_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_870_1, global::System.Collections.Generic.List<global::System.Object> list_870_2)
        {
            // Wraps one transcription stream. No logger is set, unlike the translation and
            // audio-input sessions below.
            var return_870_0 = new global::DeepL.Rpc.Voice.VoiceTranscriptionSession(voiceTranscriptionStream_870_0);
            return return_870_0;
        }

        private global::DeepL.Models.Voice.IVoiceTranslationSession CreateIVoiceTranslationSession_871_3(global::DeepL.Rpc.Voice.Grpc.VoiceTranslationStream voiceTranslationStream_871_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_871_1, global::System.Collections.Generic.List<global::System.Object> list_871_2)
        {
            var logger_871_0 = GetContainerInstanceLogger_34_0();
            // The logger is assigned through an initializer after construction, so the session's
            // constructor cannot use it.
            var return_871_0 = new global::DeepL.Rpc.Voice.VoiceTranslationSession(voiceTranslationStream_871_0) { Logger = logger_871_0 };
            return return_871_0;
        }

        private global::DeepL.Models.Voice.IVoiceAudioInputSession CreateIVoiceAudioInputSession_872_3(global::DeepL.Rpc.Voice.Grpc.VoiceAudioStream voiceAudioStream_872_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_872_1, global::System.Collections.Generic.List<global::System.Object> list_872_2)
        {
            var logger_872_0 = GetContainerInstanceLogger_34_0();
            // Same shape as the translation session: the stream goes into the constructor and the
            // logger into a property.
            var return_872_0 = new global::DeepL.Rpc.Voice.VoiceAudioInputSession(voiceAudioStream_872_0) { Logger = logger_872_0 };
            return return_872_0;
        }

        /// <summary>
        /// Wraps a gRPC duplex streaming call of voice request and response messages, together with
        /// the logger. The call object is passed through unchanged and not registered for disposal
        /// here.
        /// </summary>
        private global::DeepL.Rpc.Voice.Grpc.VoiceDuplexStream CreateVoiceDuplexStream_904_3(global::Grpc.Core.AsyncDuplexStreamingCall<global::DeepL.PB.Voice.Adapter.App.StreamVoiceMessagesRequest, global::DeepL.PB.Voice.Adapter.App.StreamVoiceMessagesResponse> asyncDuplexStreamingCall_904_0, global::System.Collections.Concurrent.ConcurrentStack<global::System.Object> concurrentStack_904_1, global::System.Collections.Generic.List<global::System.Object> list_904_2)
        {
            var logger_904_0 = GetContainerInstanceLogger_34_0();
            var return_904_0 = new global::DeepL.Rpc.Voice.Grpc.VoiceDuplexStream(asyncDuplexStreamingCall_904_0, logger_904_0);
            return return_904_0;
        }
    }
}
#pragma warning restore 612, 618
