/*
 * Lazily builds and caches two container-wide instances: the hidden menu's root view model and a
 * statistics sender factory. Each getter returns the cached field when it is set. Otherwise it
 * takes its own semaphore, checks the field again, refuses to build if the container is disposed,
 * and constructs the object graph. It then registers what it collected for disposal and publishes
 * the result to the field. Factory lambdas passed into constructors follow the same
 * guard-and-register pattern each time they are invoked. The shared resolution counter is raised
 * around every build and lowered in a finally block.
 */
namespace DeepL.DI
{
    internal sealed partial class Container
    {
            /// <summary>
            /// Returns the one HiddenMenuViewModel for this container, building it on first use.
            /// All sub view models, the shared options object and three factory delegates are wired
            /// in here. Objects created during the build are collected in two local lists. They
            /// reach the container's disposal collections only after the build succeeds and the
            /// container is still not disposed.
            /// </summary>
            private global::DeepL.ViewModels.HiddenMenu.HiddenMenuViewModel GetContainerInstanceHiddenMenuViewModel_660_0()
            {
              // Two per-call collections: transientDisposal gathers transient objects for the
              // transient scope list, and localDisposal gathers objects owned by this build; both
              // are handed on together once construction finishes.
              global::System.Collections.Generic.List<object> transientDisposal = new global::System.Collections.Generic.List<object>();
              global::System.Collections.Concurrent.ConcurrentStack<object> localDisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
              // Lock-free fast path: once the field holds an instance, every later call returns it
              // without touching the semaphore.
              if (!(this._containerInstanceFieldHiddenMenuViewModel_1_566 is null))
              {
                return this._containerInstanceFieldHiddenMenuViewModel_1_566;
              }
              // The lock is copied to a local because the field is set to null after the first
              // successful build; the copy keeps Wait and Release paired on the same semaphore
              // object.
              var containerInstanceLock_1_567 = this._containerInstanceLock_1_567;
              // The null-conditional call makes this a no-op once the lock field has been cleared,
              // which only happens after the instance field is already set.
              containerInstanceLock_1_567?.Wait();
              try
              {
                // Second check under the lock: a thread that waited while another finished the
                // build returns that instance instead of creating a second one.
                if (!(this._containerInstanceFieldHiddenMenuViewModel_1_566 is null))
                {
                  return this._containerInstanceFieldHiddenMenuViewModel_1_566;
                }
                // A disposed container throws here before any dependency is resolved, so nothing
                // new is created for a scope that is shutting down.
                if (Disposed_1_2)
                {
                  throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.HiddenMenu.HiddenMenuViewModel"" instance anymore.");
                }
                try
                {
                  // Counts builds in progress; every increment is matched by the decrement in the
                  // finally block below, e.g. two overlapping builds raise it to 2 and it returns
                  // to 0 when both finish.
                  global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                  // Getters named GetContainerInstance return cached container-wide objects, while
                  // the objects constructed with new in this method are created fresh as part of
                  // this build.
                  global::DeepL.ViewModels.HiddenMenu.HiddenMenuEnvironmentViewModel iHiddenMenuEnvironmentViewModel666 = this.GetContainerInstanceHiddenMenuEnvironmentViewModel_716_0();
                  global::DeepL.ViewModels.HiddenMenu.HiddenMenuRegistryViewModel iHiddenMenuRegistryViewModel667 = new global::DeepL.ViewModels.HiddenMenu.HiddenMenuRegistryViewModel((global::DeepL.Utilities.Registry.IRegistryManager) this.GetContainerInstanceRegistryManager_208_0());
                  global::DeepL.ViewModels.HiddenMenu.General.HiddenMenuGeneralViewModel iHiddenMenuGeneralViewModel668 = this.GetContainerInstanceHiddenMenuGeneralViewModel_717_0();
                  // Delegate handed to the web view view model; it does not run now but each time
                  // that view model asks for a query-parameter editor, producing a new instance
                  // per call.
                  global::System.Func<global::System.Collections.Generic.IEnumerable<global::System.Tuple<string, string>>, global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuWebViewViewModel, global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuManageQueryParametersViewModel> manageQueryParametersFactory736 = (iEnumerable736, iHiddenMenuWebViewViewModel736) =>
                  {
                    global::System.Collections.Generic.List<object> transientDisposal = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localDisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    // Checked at invocation time, because the delegate can be called long after
                    // this getter has returned.
                    if (Disposed_1_2)
                    {
                      throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuManageQueryParametersViewModel"" instance anymore.");
                    }
                    try
                    {
                      global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                      // The created object and its dependencies are recorded in this invocation's
                      // own two lists, separate from the outer build's lists.
                      global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuManageQueryParametersViewModel result665 = this.CreateIHiddenMenuManageQueryParametersViewModel_757_4(iHiddenMenuWebViewViewModel736, iEnumerable736, localDisposal, transientDisposal);
                      // Re-checked after creation so an object built while the container was being
                      // disposed is not registered into disposal collections that may already have
                      // been processed.
                      if (Disposed_1_2)
                      {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuManageQueryParametersViewModel"" instance anymore.");
                      }
                      // The whole local stack is pushed as one entry onto the container's disposal
                      // stack, tying this invocation's objects to the container's lifetime.
                      _disposal_1_5.Push(localDisposal);
                      // The transient list is shared by all builds, so appending to it is done
                      // under this semaphore and released in a finally even if AddRange throws.
                      transientScopeDisposalLock_1_24.Wait();
                      try
                      {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                      }
                      finally
                      {
                        transientScopeDisposalLock_1_24.Release();
                      }
                      return result665;
                    }
                    catch (global::System.Exception exception)
                    {
                      // On any failure the objects collected so far are handed to the dispose
                      // utility together with the exception, and the exception it returns is what
                      // propagates to the caller.
                      throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal, transientDisposal);
                    }
                    finally
                    {
                      // The decrement runs on success and failure alike; the release helper is
                      // then given the disposed flag, the counter and the release callback after
                      // every build ends.
                      global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                      global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                  };
                  // A single developer options instance is passed to several constructor
                  // parameters below, so those parameters all see the same object.
                  global::DeepL.Persistence.DeveloperOptions.DeveloperOptions result669 = this.GetContainerInstanceDeveloperOptions_66_0();
                  // The collection of debug menus is built with this build's lists, so its members
                  // are registered or released together with the rest of the hidden menu graph.
                  global::System.Collections.Generic.IEnumerable<global::DeepL.ViewModels.Browser.IDeepLBrowserDebugMenu> iMulti758 = this.CreateMultiIEnumerable_758_2(localDisposal, transientDisposal);
                  global::DeepL.ViewModels.Dialogs.Display.IDisplayMessageBox iDisplayMessageBox672 = this.GetContainerInstanceDisplayMessageBox_133_0();
                  global::DeepL.ViewModels.Dialogs.Display.IMessageBoxButtonInfoFactory iMessageBoxButtonInfoFactory671 = new global::DeepL.ViewModels.Dialogs.Display.MessageBoxButtonInfoFactory((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel) this.GetContainerInstanceCurrentTextsViewModel_40_0());
                  global::DeepL.ViewModels.Browser.ICefVersionProvider iCefVersionProvider679 = this.GetContainerInstanceCefVersionProvider_351_0();
                  // The same developer options object is given twice, filling two distinct
                  // constructor parameters of the web view view model.
                  global::DeepL.ViewModels.HiddenMenu.WebView.IHiddenMenuWebViewViewModel iHiddenMenuWebViewViewModel670 = new global::DeepL.ViewModels.HiddenMenu.WebView.HiddenMenuWebViewViewModel(manageQueryParametersFactory736, result669, result669, iMulti758, iDisplayMessageBox672, iMessageBoxButtonInfoFactory671, iCefVersionProvider679);
                  global::DeepL.ViewModels.HiddenMenu.Configuration.IHiddenMenuAppConfigurationViewModel iHiddenMenuAppConfigurationViewModel529 = new global::DeepL.ViewModels.HiddenMenu.Configuration.HiddenMenuAppConfigurationViewModel((global::DeepL.Models.Configuration.IAppConfigurationRegistry) this.GetContainerInstanceAppConfigurationRegistry_30_0(), (global::DeepL.Models.Proxy.IInstanceProxyHandling) this.GetContainerInstanceInstanceProxyHandling_192_0(), (global::DeepL.Utilities.Scheduling.IHaveMainScheduler) this.GetContainerInstanceDispatcherSchedulerOwner_49_0(), (global::DeepL.Models.Configuration.IAppConfiguration) this.GetContainerInstanceAppConfiguration_29_0(), (global::DeepL.Models.B2B.IB2BAdminConfigurationHandling) this.GetContainerInstanceB2BAdminConfigurationHandling_125_0());
                  // Registered in localDisposal so it is tracked with the other objects from this
                  // build once they are pushed to the container's disposal stack.
                  localDisposal.Push((object)iHiddenMenuAppConfigurationViewModel529);
                  global::DeepL.ViewModels.HiddenMenu.Experiments.HiddenMenuExperimentViewModel iHiddenMenuExperimentViewModel680 = this.GetContainerInstanceHiddenMenuExperimentViewModel_718_0();
                  global::DeepL.ViewModels.HiddenMenu.Audio.HiddenMenuAudioViewModel iHiddenMenuAudioViewModel681 = this.GetContainerInstanceHiddenMenuAudioViewModel_719_0();
                  global::DeepL.ViewModels.HiddenMenu.BrExt.HiddenMenuBrExtViewModel iHiddenMenuBrExtViewModel682 = this.GetContainerInstanceHiddenMenuBrExtViewModel_720_0();
                  global::DeepL.ViewModels.Helper.IShutdown iShutdown683 = this.GetContainerInstanceApp_26_0();
                  global::DeepL.ViewModels.HiddenMenu.RegionInfoViewModel iRegionInfoViewModel684 = this.GetContainerInstanceRegionInfoViewModel_721_0();
                  global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.OverwriteUserFeaturesViewModel iOverwriteUserFeaturesViewModel685 = this.GetContainerInstanceOverwriteUserFeaturesViewModel_722_0();
                  global::DeepL.ViewModels.Localization.LocalizationEditViewModel iLocalizationEditViewModel686 = this.GetContainerInstanceLocalizationEditViewModel_723_0();
                  global::DeepL.ViewModels.Routing.ServerInformation iServerInformation128 = this.GetContainerInstanceServerInformation_33_0();
                  global::DeepL.Utilities.Events.EventAggregator iEventPublisher687 = this.GetContainerInstanceEventAggregator_61_0();
                  global::DeepL.ViewModels.HiddenMenu.SentStatisticsViewModel iSentStatisticsViewModel688 = this.GetContainerInstanceSentStatisticsViewModel_724_0();
                  global::DeepL.Models.Oidc.CurrentUser iCurrentUser685 = this.GetContainerInstanceCurrentUser_44_0();
                  global::DeepL.Utilities.Shell.CurrentAdminStatus iCurrentAdminStatus253 = this.GetContainerInstanceCurrentAdminStatus_160_0();
                  global::DeepL.ViewModels.HiddenMenu.TelemetryDataViewModel iTelemetryDataViewModel689 = this.GetContainerInstanceTelemetryDataViewModel_268_0();
                  global::DeepL.Views.HiddenMenu.ExternalFocus.DisplayFocusedExternalElementView iDisplayFocusedExternalElementView690 = this.GetContainerInstanceDisplayFocusedExternalElementView_725_0();
                  global::DeepL.ViewModels.MainWindow.MainWindowBlockStateToggler iMainWindowBlockStateToggler691 = this.GetContainerInstanceMainWindowBlockStateToggler_54_0();
                  // The feature usage history view model receives a delegate that creates one
                  // record view model per history item on each call, guarded and registered like
                  // the query-parameter factory above.
                  global::DeepL.ViewModels.HiddenMenu.FeatureUsageHistory.IFeatureUsageHistoryViewModel iFeatureUsageHistoryViewModel652 = new global::DeepL.ViewModels.HiddenMenu.FeatureUsageHistory.FeatureUsageHistoryViewModel((global::DeepL.Models.FeatureUsageHistory.IFeatureUsageHistory) this.GetContainerInstanceFeatureUsageHistory_68_0(), (featureUsageHistoryItem737) =>
                  {
                    global::System.Collections.Generic.List<object> transientDisposal = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localDisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                      throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.HiddenMenu.FeatureUsageHistory.IFeatureUsageHistoryRecordViewModel"" instance anymore.");
                    }
                    try
                    {
                      global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                      // The history item passed in by the caller is forwarded to the record's
                      // creation along with this invocation's own disposal lists.
                      global::DeepL.ViewModels.HiddenMenu.FeatureUsageHistory.IFeatureUsageHistoryRecordViewModel result668 = this.CreateIFeatureUsageHistoryRecordViewModel_770_3(featureUsageHistoryItem737, localDisposal, transientDisposal);
                      if (Disposed_1_2)
                      {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.HiddenMenu.FeatureUsageHistory.IFeatureUsageHistoryRecordViewModel"" instance anymore.");
                      }
                      // Each record created through the delegate adds its own entry to the
                      // container's disposal stack, so the stack grows by one entry per call.
                      _disposal_1_5.Push(localDisposal);
                      transientScopeDisposalLock_1_24.Wait();
                      try
                      {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                      }
                      finally
                      {
                        transientScopeDisposalLock_1_24.Release();
                      }
                      return result668;
                    }
                    catch (global::System.Exception exception)
                    {
                      throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal, transientDisposal);
                    }
                    finally
                    {
                      global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                      global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                  }
                  , (global::DeepL.Utilities.Scheduling.IHaveMainScheduler) this.GetContainerInstanceDispatcherSchedulerOwner_49_0());
                  // Pushed after its construction completes, so a failure inside its constructor
                  // never leaves it in localDisposal.
                  localDisposal.Push((object)iFeatureUsageHistoryViewModel652);
                  // Gets a delegate that builds one item view model per feature gate item each
                  // time it is called, with the same disposed checks and registration as the other
                  // factories.
                  global::DeepL.ViewModels.HiddenMenu.FeatureGates.IHiddenMenuFeatureGatesViewModel iHiddenMenuFeatureGatesViewModel655 = new global::DeepL.ViewModels.HiddenMenu.FeatureGates.HiddenMenuFeatureGatesViewModel((global::DeepL.Models.FeatureGates.IFeatureGatesPersistence) this.GetContainerInstanceFeatureGatesPersistence_47_0(), (featureGateItem738) =>
                  {
                    global::System.Collections.Generic.List<object> transientDisposal = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localDisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    if (Disposed_1_2)
                    {
                      throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.HiddenMenu.FeatureGates.IFeatureGateItemViewModel"" instance anymore.");
                    }
                    try
                    {
                      global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                      // Each feature gate item view model receives its gate item plus fresh
                      // disposal lists for this single invocation.
                      global::DeepL.ViewModels.HiddenMenu.FeatureGates.IFeatureGateItemViewModel result671 = this.CreateIFeatureGateItemViewModel_771_3(featureGateItem738, localDisposal, transientDisposal);
                      if (Disposed_1_2)
                      {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.HiddenMenu.FeatureGates.IFeatureGateItemViewModel"" instance anymore.");
                      }
                      _disposal_1_5.Push(localDisposal);
                      transientScopeDisposalLock_1_24.Wait();
                      try
                      {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                      }
                      finally
                      {
                        transientScopeDisposalLock_1_24.Release();
                      }
                      return result671;
                    }
                    catch (global::System.Exception exception)
                    {
                      throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal, transientDisposal);
                    }
                    finally
                    {
                      global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                      global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                  }
                  );
                  // Root construction: developer options fills two parameters again, and the
                  // culture settings view model is read straight from a container field rather
                  // than resolved through a getter.
                  global::DeepL.ViewModels.HiddenMenu.HiddenMenuViewModel result670 = new global::DeepL.ViewModels.HiddenMenu.HiddenMenuViewModel(iHiddenMenuEnvironmentViewModel666, iHiddenMenuRegistryViewModel667, iHiddenMenuGeneralViewModel668, iHiddenMenuWebViewViewModel670, iHiddenMenuAppConfigurationViewModel529, iHiddenMenuExperimentViewModel680, iHiddenMenuAudioViewModel681, iHiddenMenuBrExtViewModel682, iShutdown683, this.GetContainerInstanceDispatcherSchedulerOwner_49_0(), result669, this._initializedCultureInfoSettingsViewModel_1_9, iRegionInfoViewModel684, iOverwriteUserFeaturesViewModel685, result669, iLocalizationEditViewModel686, iServerInformation128, iEventPublisher687, iSentStatisticsViewModel688, iCurrentUser685, iCurrentAdminStatus253, iTelemetryDataViewModel689, iDisplayFocusedExternalElementView690, iMainWindowBlockStateToggler691, this.GetContainerInstanceAppConfiguration_29_0())
                  {
                    // Object initializer assignments run after the constructor returns, so these
                    // two properties are not yet set while the constructor body executes.
                    FeatureUsageHistoryViewModel = iFeatureUsageHistoryViewModel652, FeatureGatesViewModel = iHiddenMenuFeatureGatesViewModel655
                  };
                  // Pushed last, so the root sits on top of localDisposal above the sub view
                  // models pushed earlier in this build.
                  localDisposal.Push((object)result670);
                  // Checks again after the whole graph is built; if disposal began during
                  // construction, the throw routes the collected objects to the catch block
                  // instead of registering them.
                  if (Disposed_1_2)
                  {
                    throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.HiddenMenu.HiddenMenuViewModel"" instance anymore.");
                  }
                  // Registration happens before the field is published, so any instance other
                  // threads can observe is already tied to the container's disposal.
                  _disposal_1_5.Push(localDisposal);
                  transientScopeDisposalLock_1_24.Wait();
                  try
                  {
                    // Transient objects from this build are appended under the shared semaphore,
                    // mirroring the pattern used inside each factory delegate.
                    transientScopeDisposal_1_23.AddRange(transientDisposal);
                  }
                  finally
                  {
                    transientScopeDisposalLock_1_24.Release();
                  }
                  // Publishing is the final step inside the try; if anything earlier throws, the
                  // field stays null and a later call attempts the build again.
                  this._containerInstanceFieldHiddenMenuViewModel_1_566 = result670;
                }
                catch (global::System.Exception exception)
                {
                  // Routes failures through the dispose utility with this build's collected
                  // objects; the rethrow skips the lock clearing below, so the semaphore remains
                  // for the next attempt.
                  throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal, transientDisposal);
                }
                finally
                {
                  // Balances the increment made at the start of the build, whether it returned
                  // normally or threw.
                  global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                  global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
              }
              finally
              {
                // Released through the local copy, which is the same semaphore this thread waited
                // on.
                containerInstanceLock_1_567?.Release();
              }
              // Reached only after a successful build; clearing the lock turns later calls into
              // pure field reads via the fast path.
              this._containerInstanceLock_1_567 = null;
              // Returns the field rather than the local result, the same value any concurrent
              // caller will see.
              return this._containerInstanceFieldHiddenMenuViewModel_1_566;
            }
            /// <summary>
            /// Returns the one statistics sender factory for this container, building it on first
            /// use with the same double-checked lock and disposal registration as the hidden menu
            /// getter. The factory receives two parameterless delegates; each call to either
            /// creates a new sender instance.
            /// </summary>
            private global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory GetContainerInstanceMiniDeepLStatisticsSenderFactory_687_1(global::DeepL.ViewModels.ContextualPopup.Display.ContextualPopupRequest contextualPopupRequest653)
            {
              global::System.Collections.Generic.List<object> transientDisposal = new global::System.Collections.Generic.List<object>();
              global::System.Collections.Concurrent.ConcurrentStack<object> localDisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
              // Same fast path as above: once the field is set, no lock is taken and no object is
              // built.
              if (!(this._containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568 is null))
              {
                return this._containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568;
              }
              // Local copy of this getter's own semaphore, independent of the hidden menu getter's
              // lock, so the two builds do not block each other.
              var containerInstanceLock_1_569 = this._containerInstanceLock_1_569;
              containerInstanceLock_1_569?.Wait();
              try
              {
                if (!(this._containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568 is null))
                {
                  return this._containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568;
                }
                // Refuses to build when the container is already disposed, before the factory or
                // either delegate is created.
                if (Disposed_1_2)
                {
                  throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory"" instance anymore.");
                }
                try
                {
                  global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                  // The factory is constructed with two delegates that run only when the factory
                  // invokes them, not during this getter.
                  global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory result699 = new global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory(() =>
                  {
                    global::System.Collections.Generic.List<object> transientDisposal = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localDisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    // Each invocation of this delegate checks the disposed flag first and throws
                    // rather than create a sender for a disposed container.
                    if (Disposed_1_2)
                    {
                      throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender"" instance anymore.");
                    }
                    try
                    {
                      global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                      // Creates a new sender with this invocation's own disposal lists; nothing
                      // here caches it.
                      global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender result697 = this.CreateMiniDeepLStatisticsSender_750_2(localDisposal, transientDisposal);
                      if (Disposed_1_2)
                      {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender"" instance anymore.");
                      }
                      // Each sender creation adds one entry to the container's disposal stack and
                      // appends its transient objects under the shared semaphore.
                      _disposal_1_5.Push(localDisposal);
                      transientScopeDisposalLock_1_24.Wait();
                      try
                      {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                      }
                      finally
                      {
                        transientScopeDisposalLock_1_24.Release();
                      }
                      return result697;
                    }
                    catch (global::System.Exception exception)
                    {
                      // A failure while creating a sender hands that invocation's partial objects
                      // to the dispose utility before the returned exception propagates.
                      throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal, transientDisposal);
                    }
                    finally
                    {
                      global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                      global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                  }
                  , () =>
                  {
                    global::System.Collections.Generic.List<object> transientDisposal = new global::System.Collections.Generic.List<object>();
                    global::System.Collections.Concurrent.ConcurrentStack<object> localDisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                    // The second delegate follows the identical guard pattern, producing the
                    // onboarding variant of the sender.
                    if (Disposed_1_2)
                    {
                      throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender"" instance anymore.");
                    }
                    try
                    {
                      global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                      // Each call builds a separate onboarding sender; separate calls never share
                      // an instance through this delegate.
                      global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender result698 = this.CreateOnboardingMiniDeepLStatisticsSender_751_2(localDisposal, transientDisposal);
                      if (Disposed_1_2)
                      {
                        throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender"" instance anymore.");
                      }
                      // Registered the same way as the first sender, so both sender kinds share
                      // the container's disposal stack and transient list.
                      _disposal_1_5.Push(localDisposal);
                      transientScopeDisposalLock_1_24.Wait();
                      try
                      {
                        transientScopeDisposal_1_23.AddRange(transientDisposal);
                      }
                      finally
                      {
                        transientScopeDisposalLock_1_24.Release();
                      }
                      return result698;
                    }
                    catch (global::System.Exception exception)
                    {
                      throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal, transientDisposal);
                    }
                    finally
                    {
                      global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                      global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                    }
                  }
                  );
                  // Checked after constructing the factory, so a factory built while disposal was
                  // underway is never registered or published.
                  if (Disposed_1_2)
                  {
                    throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSenderFactory"" instance anymore.");
                  }
                  // The factory's local stack is pushed here; unlike the hidden menu build,
                  // nothing was added to it before this point.
                  _disposal_1_5.Push(localDisposal);
                  transientScopeDisposalLock_1_24.Wait();
                  try
                  {
                    transientScopeDisposal_1_23.AddRange(transientDisposal);
                  }
                  finally
                  {
                    transientScopeDisposalLock_1_24.Release();
                  }
                  // Published only after registration, the last step before the finally blocks
                  // lower the counter and release the lock.
                  this._containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568 = result699;
                }
                catch (global::System.Exception exception)
                {
                  // On failure the field stays null and the lock stays in place, so the next call
                  // can retry the build.
                  throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, localDisposal, transientDisposal);
                }
                finally
                {
                  global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                  global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
              }
              finally
              {
                containerInstanceLock_1_569?.Release();
              }
              // Reached only after a successful build; later calls take the fast path and never
              // touch the semaphore again.
              this._containerInstanceLock_1_569 = null;
              return this._containerInstanceFieldMiniDeepLStatisticsSenderFactory_1_568;
            }
    }
}
