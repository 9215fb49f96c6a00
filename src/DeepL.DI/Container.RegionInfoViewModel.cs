#nullable enable

namespace DeepL.DI
{
	using DeepL.DI;
	
	#pragma warning disable
	/// <summary>
	/// Root composition container. Contains all wiring needed to create your root object(s).
	/// </summary>
	// Root Class
	internal sealed partial class Container : 
		global::MrMeeseeks.DIE.IDisposableRange_0_9, 
		Container.ITransientScope_1_27,
		// Container infrastructure interfaces
		global::System.IAsyncDisposable,
		global::System.IDisposable
	{
		#region GetContainerInstance Methods
		//[InstanceIdentifier.Container.Method.SyncInstance.Simple]
		private global::DeepL.ViewModels.HiddenMenu.RegionInfoViewModel GetContainerInstanceRegionInfoViewModel_721_0()
		{
			// Singleton getter for RegionInfoViewModel. The first successful call creates the
			// instance and stores it in the field, and later calls return the stored instance.
			// Both collections are allocated before the fast-path check, so they are created even
			// when the stored instance is returned.
			var __transientScope__ = new global::System.Collections.Generic.List<object>();
			var __newDisposables__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
	
			// Fast path: once the field is set, it is returned without taking the lock.
			if(_containerInstanceFieldRegionInfoViewModel_1_588 is not null)
			{
				return _containerInstanceFieldRegionInfoViewModel_1_588;
			}
			// The lock is copied into a local so that the Release in the outer finally targets the
			// same object that was waited on. This holds even if another caller sets the field to
			// null after its own successful creation.
			var containerInstanceLock_1_589 = _containerInstanceLock_1_589;
			containerInstanceLock_1_589?.Wait();
			try
			{
				// This is the second check, made under the lock. A caller that waited while
				// another thread built the instance returns that instance instead of building and
				// registering a second one. The outer finally still releases the lock on this
				// path, but the lock field is left as it is.
				if(_containerInstanceFieldRegionInfoViewModel_1_588 is not null)
				{
					return _containerInstanceFieldRegionInfoViewModel_1_588;
				}
				// This check sits outside the inner try, so a throw here skips both the counter
				// increment and the decrement in that try's finally. The resolution counter stays
				// balanced.
				if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.RegionInfoViewModel\" instance anymore.");
				try
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					// The dependency comes from another container-instance getter, so it is
					// created or fetched while this getter's lock is held. Each instance type has
					// its own lock. The view model itself is never pushed onto __newDisposables__,
					// so the container does not dispose it, and the stack pushed below stays
					// empty.
					var regionInfoViewModel = new global::DeepL.ViewModels.HiddenMenu.RegionInfoViewModel((global::DeepL.Utilities.Culture.ICurrentRegionInfo) GetContainerInstanceCurrentRegionInfo_764_0()
					);
					// Disposal can start on another thread while the constructor runs. Checking
					// again here means an instance finished after disposal began is never stored
					// or registered. The throw goes to the catch below, which hands this call's
					// disposables stack and transient scope list to the dispose utility.
					if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.RegionInfoViewModel\" instance anymore.");
	
					// The stack is pushed as a whole, even when it is empty, so everything created
					// for this instance is disposed together with the container. It comes after
					// the second disposed check, so a failure there leaves the container's
					// disposal stack untouched.
					_disposal_1_5.Push(__newDisposables__);
	
					// The transient scope list is a plain List shared by every resolution, so
					// AddRange runs only while this lock is held. Releasing in finally keeps the
					// lock from staying taken if AddRange throws.
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(__transientScope__);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}
						// The field is written only after the instance has passed the second
						// disposed check and its disposables have been registered. If any earlier
						// step throws, the field stays null and the next call repeats the
						// construction from the start.
						_containerInstanceFieldRegionInfoViewModel_1_588 = regionInfoViewModel;
				}
				catch (global::System.Exception ___exception)
				{
					// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
					// and was not increased if this method block was already resolved.
					throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception, __newDisposables__, __transientScope__);
				}
				finally
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
					// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
					// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
					// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
					// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
					// this container, so no guarantees for anything on the container side are given.
					MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_589?.Release();
			}
			// This line is reached only after a successful first creation, because an early return
			// or an exception leaves the method before it. Later callers see the lock as null, so
			// the null-conditional Wait and Release calls do nothing, and those callers rely on
			// the already populated field instead.
			_containerInstanceLock_1_589 = null; // Not longer needed since only executed once per instance type.
			// The field is returned rather than the local. On this path it holds the instance
			// stored just above.
			return _containerInstanceFieldRegionInfoViewModel_1_588;
		}
		
		//[InstanceIdentifier.Container.Method.SyncInstance.Simple]
		private global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.OverwriteUserFeaturesViewModel GetContainerInstanceOverwriteUserFeaturesViewModel_722_0()
		{
			// Singleton getter for OverwriteUserFeaturesViewModel, using the same double-checked
			// pattern as the region info getter. The factory passed to the constructor captures
			// the container. It keeps creating container-owned instances for as long as the view
			// model holds it.
			var __transientScope__ = new global::System.Collections.Generic.List<object>();
			var __newDisposables__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
	
			if(_containerInstanceFieldOverwriteUserFeaturesViewModel_1_590 is not null)
			{
				return _containerInstanceFieldOverwriteUserFeaturesViewModel_1_590;
			}
			var containerInstanceLock_1_591 = _containerInstanceLock_1_591;
			containerInstanceLock_1_591?.Wait();
			try
			{
				if(_containerInstanceFieldOverwriteUserFeaturesViewModel_1_590 is not null)
				{
					return _containerInstanceFieldOverwriteUserFeaturesViewModel_1_590;
				}
				if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.OverwriteUserFeaturesViewModel\" instance anymore.");
				try
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					var overwriteUserFeaturesViewModel = new global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.OverwriteUserFeaturesViewModel((global::DeepL.Models.Routing.IServerInformation) GetContainerInstanceServerInformation_33_0()
					, (global::DeepL.Models.Oidc.Api.ICurrentUser) GetContainerInstanceCurrentUser_44_0()
					, (global::DeepL.Models.Oidc.Api.IUserFeaturesOverride) GetContainerInstanceUserFeaturesOverride_119_0()
					, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler) GetContainerInstanceDispatcherSchedulerOwner_49_0()
					, (global::System.Func<string, long, global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.IOverwriteUserFeaturesDocTransViewModel>) ((string __input_factory1__, long __input_factory2__) =>
						{
							var __transientScope_factory__ = new global::System.Collections.Generic.List<object>();
							var __newDisposables_factory__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
				
				
							// Each call of this factory creates a new instance with its own
							// transient scope list and disposables stack. The disposed check runs
							// on every call, so invoking the factory after the container is
							// disposed throws ObjectDisposedException instead of producing an
							// instance.
							if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.IOverwriteUserFeaturesDocTransViewModel\" instance anymore.");
							try
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
								// The factory's string and long arguments are passed through in
								// the same order. They are followed by the per-call disposables
								// stack and transient scope list for the create method to fill.
								var b2BTransViewModelInstance = CreateIOverwriteUserFeaturesDocTransViewModel_801_4(__input_factory1__			, __input_factory2__
							, __newDisposables_factory__, __transientScope_factory__);
								if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.IOverwriteUserFeaturesDocTransViewModel\" instance anymore.");
				
								// The disposables from each factory call go onto the container's
								// own disposal stack. Objects made through the factory are
								// therefore disposed with the container, not with the view model
								// that holds the factory.
								_disposal_1_5.Push(__newDisposables_factory__);
				
								transientScopeDisposalLock_1_24.Wait();
								try
								{
									transientScopeDisposal_1_23.AddRange(__transientScope_factory__);
								}
								finally
								{
									transientScopeDisposalLock_1_24.Release();
								}
								return b2BTransViewModelInstance;
							}
							catch (global::System.Exception ___exception___factory__)
							{
								// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
								// and was not increased if this method block was already resolved.
								throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception___factory__, __newDisposables_factory__, __transientScope_factory__);
							}
							finally
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
								// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
								// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
								// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
								// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
								// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
								// this container, so no guarantees for anything on the container side are given.
								MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
							}
						}
						)
					, (global::DeepL.Models.Oidc.Api.IIdentityManager) GetContainerInstanceIdentityManager_32_0()
					, (global::DeepL.Utilities.Events.IEventPublisher) GetContainerInstanceEventAggregator_61_0()
					);
					// Pushing the view model here makes the container dispose it. If the next
					// disposed check throws, the catch also passes the view model to the dispose
					// utility along with the rest of this stack.
					__newDisposables__.Push(overwriteUserFeaturesViewModel);
					if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.UserFeaturesOverride.OverwriteUserFeaturesViewModel\" instance anymore.");
	
					_disposal_1_5.Push(__newDisposables__);
	
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(__transientScope__);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}
						_containerInstanceFieldOverwriteUserFeaturesViewModel_1_590 = overwriteUserFeaturesViewModel;
				}
				catch (global::System.Exception ___exception)
				{
					// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
					// and was not increased if this method block was already resolved.
					throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception, __newDisposables__, __transientScope__);
				}
				finally
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
					// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
					// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
					// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
					// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
					// this container, so no guarantees for anything on the container side are given.
					MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_591?.Release();
			}
			_containerInstanceLock_1_591 = null; // Not longer needed since only executed once per instance type.
			return _containerInstanceFieldOverwriteUserFeaturesViewModel_1_590;
		}
		
		//[InstanceIdentifier.Container.Method.SyncInstance.Simple]
		private global::DeepL.ViewModels.Localization.LocalizationEditViewModel GetContainerInstanceLocalizationEditViewModel_723_0()
		{
			// Singleton getter for LocalizationEditViewModel, using the same double-checked
			// pattern. Its constructor receives a factory that builds a new entry view model on
			// each call.
			var __transientScope__ = new global::System.Collections.Generic.List<object>();
			var __newDisposables__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
	
			if(_containerInstanceFieldLocalizationEditViewModel_1_592 is not null)
			{
				return _containerInstanceFieldLocalizationEditViewModel_1_592;
			}
			var containerInstanceLock_1_593 = _containerInstanceLock_1_593;
			containerInstanceLock_1_593?.Wait();
			try
			{
				if(_containerInstanceFieldLocalizationEditViewModel_1_592 is not null)
				{
					return _containerInstanceFieldLocalizationEditViewModel_1_592;
				}
				if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.LocalizationEditViewModel\" instance anymore.");
				try
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					var localizationEditViewModel = new global::DeepL.ViewModels.Localization.LocalizationEditViewModel((MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel) GetContainerInstanceCurrentTextsViewModel_40_0()
					, (global::System.Func<string, global::System.Func<string>, global::System.Action<string>, global::DeepL.ViewModels.Localization.ILocalizationEditEntryViewModel>) ((string __input_factory1__, global::System.Func<string> __input_factory2__, global::System.Action<string> __input_factory3__) =>
						{
							var __transientScope_factory__ = new global::System.Collections.Generic.List<object>();
							var __newDisposables_factory__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
				
				
							if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.ILocalizationEditEntryViewModel\" instance anymore.");
							try
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
								// The arguments follow the create method's parameter order, not
								// the lambda's: the Action is passed first, then the string, then
								// the Func.
								var localizationEditEntryViewModelInstance = CreateILocalizationEditEntryViewModel_802_5(__input_factory3__			, __input_factory1__			, __input_factory2__
							, __newDisposables_factory__, __transientScope_factory__);
								if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.ILocalizationEditEntryViewModel\" instance anymore.");
				
								_disposal_1_5.Push(__newDisposables_factory__);
				
								transientScopeDisposalLock_1_24.Wait();
								try
								{
									transientScopeDisposal_1_23.AddRange(__transientScope_factory__);
								}
								finally
								{
									transientScopeDisposalLock_1_24.Release();
								}
								return localizationEditEntryViewModelInstance;
							}
							catch (global::System.Exception ___exception___factory__)
							{
								// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
								// and was not increased if this method block was already resolved.
								throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception___factory__, __newDisposables_factory__, __transientScope_factory__);
							}
							finally
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
								// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
								// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
								// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
								// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
								// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
								// this container, so no guarantees for anything on the container side are given.
								MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
							}
						}
						)
					);
					// The view model joins this call's disposables before the second disposed
					// check, so it is disposed either with the container or by the catch path.
					__newDisposables__.Push(localizationEditViewModel);
					if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Localization.LocalizationEditViewModel\" instance anymore.");
	
					_disposal_1_5.Push(__newDisposables__);
	
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(__transientScope__);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}
						_containerInstanceFieldLocalizationEditViewModel_1_592 = localizationEditViewModel;
				}
				catch (global::System.Exception ___exception)
				{
					// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
					// and was not increased if this method block was already resolved.
					throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception, __newDisposables__, __transientScope__);
				}
				finally
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
					// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
					// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
					// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
					// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
					// this container, so no guarantees for anything on the container side are given.
					MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_593?.Release();
			}
			_containerInstanceLock_1_593 = null; // Not longer needed since only executed once per instance type.
			return _containerInstanceFieldLocalizationEditViewModel_1_592;
		}
		
		//[InstanceIdentifier.Container.Method.SyncInstance.Simple]
		private global::DeepL.ViewModels.HiddenMenu.SentStatisticsViewModel GetContainerInstanceSentStatisticsViewModel_724_0()
		{
			// Singleton getter for SentStatisticsViewModel, using the same double-checked pattern.
			var __transientScope__ = new global::System.Collections.Generic.List<object>();
			var __newDisposables__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
	
			if(_containerInstanceFieldSentStatisticsViewModel_1_594 is not null)
			{
				return _containerInstanceFieldSentStatisticsViewModel_1_594;
			}
			var containerInstanceLock_1_595 = _containerInstanceLock_1_595;
			containerInstanceLock_1_595?.Wait();
			try
			{
				if(_containerInstanceFieldSentStatisticsViewModel_1_594 is not null)
				{
					return _containerInstanceFieldSentStatisticsViewModel_1_594;
				}
				if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.SentStatisticsViewModel\" instance anymore.");
				try
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					// The factory is built before the constructor so it can be passed in. It does
					// no work until invoked, and each invocation runs its own counter increment
					// and disposed checks, independent of this getter's try block.
					var tSentStatistics = new global::System.Func<global::DeepL.Models.Statistics.ISentStatistic, global::DeepL.ViewModels.HiddenMenu.ISentStatisticViewModel>((global::DeepL.Models.Statistics.ISentStatistic iSentStatistic_767_0) =>
						{
							var __transientScope_factory__ = new global::System.Collections.Generic.List<object>();
							var __newDisposables_factory__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
				
				
							if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.ISentStatisticViewModel\" instance anymore.");
							try
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
								// Each statistic passed in yields a new view model. The create
								// method fills this call's disposables stack, which the container
								// then takes over.
								var sentStatisticViewModel = CreateISentStatisticViewModel_803_3(iSentStatistic_767_0						, __newDisposables_factory__, __transientScope_factory__);
								if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.ISentStatisticViewModel\" instance anymore.");
				
								_disposal_1_5.Push(__newDisposables_factory__);
				
								transientScopeDisposalLock_1_24.Wait();
								try
								{
									transientScopeDisposal_1_23.AddRange(__transientScope_factory__);
								}
								finally
								{
									transientScopeDisposalLock_1_24.Release();
								}
								return sentStatisticViewModel;
							}
							catch (global::System.Exception ___exception___factory__)
							{
								// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
								// and was not increased if this method block was already resolved.
								throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception___factory__, __newDisposables_factory__, __transientScope_factory__);
							}
							finally
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
								// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
								// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
								// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
								// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
								// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
								// this container, so no guarantees for anything on the container side are given.
								MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
							}
						}
					);
					var sentStatisticsViewModel = new global::DeepL.ViewModels.HiddenMenu.SentStatisticsViewModel((global::DeepL.Models.Statistics.ISentStatisticPublisher) GetContainerInstanceSentStatisticManager_437_0()
					, tSentStatistics
					, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler) GetContainerInstanceDispatcherSchedulerOwner_49_0()
					);
					// The view model joins this call's disposables before the second disposed
					// check, so it is disposed either with the container or by the catch path.
					__newDisposables__.Push(sentStatisticsViewModel);
					if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.SentStatisticsViewModel\" instance anymore.");
	
					_disposal_1_5.Push(__newDisposables__);
	
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(__transientScope__);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}
						_containerInstanceFieldSentStatisticsViewModel_1_594 = sentStatisticsViewModel;
				}
				catch (global::System.Exception ___exception)
				{
					// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
					// and was not increased if this method block was already resolved.
					throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception, __newDisposables__, __transientScope__);
				}
				finally
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
					// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
					// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
					// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
					// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
					// this container, so no guarantees for anything on the container side are given.
					MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_595?.Release();
			}
			_containerInstanceLock_1_595 = null; // Not longer needed since only executed once per instance type.
			return _containerInstanceFieldSentStatisticsViewModel_1_594;
		}
		
		//[InstanceIdentifier.Container.Method.SyncInstance.Simple]
		private global::DeepL.Views.HiddenMenu.ExternalFocus.DisplayFocusedExternalElementView GetContainerInstanceDisplayFocusedExternalElementView_725_0()
		{
			// Singleton getter for DisplayFocusedExternalElementView, using the same
			// double-checked pattern.
			var __transientScope__ = new global::System.Collections.Generic.List<object>();
			var __newDisposables__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
	
			if(_containerInstanceFieldDisplayFocusedExternalElementView_1_596 is not null)
			{
				return _containerInstanceFieldDisplayFocusedExternalElementView_1_596;
			}
			var containerInstanceLock_1_597 = _containerInstanceLock_1_597;
			containerInstanceLock_1_597?.Wait();
			try
			{
				if(_containerInstanceFieldDisplayFocusedExternalElementView_1_596 is not null)
				{
					return _containerInstanceFieldDisplayFocusedExternalElementView_1_596;
				}
				if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.ExternalFocus.DisplayFocusedExternalElementView\" instance anymore.");
				try
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					// Both factories are created before the view and passed to its constructor.
					// Each call of this one builds a new focused external element view model,
					// owned by the container for disposal.
					var getIFocusedExternalElementViewModel = new global::System.Func<global::DeepL.ViewModels.HiddenMenu.ExternalFocus.IFocusedExternalElementViewModel>(() =>
						{
							var __transientScope_factory__ = new global::System.Collections.Generic.List<object>();
							var __newDisposables_factory__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
				
				
							if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.ExternalFocus.IFocusedExternalElementViewModel\" instance anymore.");
							try
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
								var focusedExternalElementViewModel = CreateIFocusedExternalElementViewModel_804_2(__newDisposables_factory__, __transientScope_factory__);
								if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.ExternalFocus.IFocusedExternalElementViewModel\" instance anymore.");
				
								_disposal_1_5.Push(__newDisposables_factory__);
				
								transientScopeDisposalLock_1_24.Wait();
								try
								{
									transientScopeDisposal_1_23.AddRange(__transientScope_factory__);
								}
								finally
								{
									transientScopeDisposalLock_1_24.Release();
								}
								return focusedExternalElementViewModel;
							}
							catch (global::System.Exception ___exception___factory__)
							{
								// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
								// and was not increased if this method block was already resolved.
								throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception___factory__, __newDisposables_factory__, __transientScope_factory__);
							}
							finally
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
								// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
								// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
								// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
								// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
								// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
								// this container, so no guarantees for anything on the container side are given.
								MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
							}
						}
					);
					// The view model here is a parameter, not resolved by the container. A view is
					// built for whatever view model the caller supplies, which may come from the
					// factory above.
					var getFocusedExternalElementView = new global::System.Func<global::DeepL.ViewModels.HiddenMenu.ExternalFocus.IFocusedExternalElementViewModel, global::DeepL.Views.HiddenMenu.ExternalFocus.FocusedExternalElementView>((global::DeepL.ViewModels.HiddenMenu.ExternalFocus.IFocusedExternalElementViewModel iFocusedExternalElementViewModel_769_0) =>
						{
							var __transientScope_factory__ = new global::System.Collections.Generic.List<object>();
							var __newDisposables_factory__ = new global::System.Collections.Concurrent.ConcurrentStack<object>();
				
				
							if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.ExternalFocus.FocusedExternalElementView\" instance anymore.");
							try
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
								var focusedExternalElementView = CreateFocusedExternalElementView_805_3(iFocusedExternalElementViewModel_769_0						, __newDisposables_factory__, __transientScope_factory__);
								if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.ExternalFocus.FocusedExternalElementView\" instance anymore.");
				
								_disposal_1_5.Push(__newDisposables_factory__);
				
								transientScopeDisposalLock_1_24.Wait();
								try
								{
									transientScopeDisposal_1_23.AddRange(__transientScope_factory__);
								}
								finally
								{
									transientScopeDisposalLock_1_24.Release();
								}
								return focusedExternalElementView;
							}
							catch (global::System.Exception ___exception___factory__)
							{
								// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
								// and was not increased if this method block was already resolved.
								throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception___factory__, __newDisposables_factory__, __transientScope_factory__);
							}
							finally
							{
								// Interlocked access is only required to make transient and parallel access safe
								// because of resolutionCounter != 0 always static access without interlocked would be also possible.
								global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
								// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
								// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
								// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
								// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
								// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
								// this container, so no guarantees for anything on the container side are given.
								MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
							}
						}
					);
					// The view receives the two factories, not their results, so no view model or
					// element view exists until the view invokes them.
					var displayFocusedExternalElementView = new global::DeepL.Views.HiddenMenu.ExternalFocus.DisplayFocusedExternalElementView(getIFocusedExternalElementViewModel
					, getFocusedExternalElementView
					, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler) GetContainerInstanceDispatcherSchedulerOwner_49_0()
					);
					// The view is never pushed onto __newDisposables__. This check only keeps the
					// instance from being stored once disposal has begun.
					if (Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.HiddenMenu.ExternalFocus.DisplayFocusedExternalElementView\" instance anymore.");
	
					// No instance which has to be disposed has been created because all dependencies are not of type IDisposable or because the type itself is not an IDisposable.
					_disposal_1_5.Push(__newDisposables__);
	
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(__transientScope__);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}
						_containerInstanceFieldDisplayFocusedExternalElementView_1_596 = displayFocusedExternalElementView;
				}
				catch (global::System.Exception ___exception)
				{
					// No try-finally needed since _resolutionCounter is decreased after resolution even for transient
					// and was not increased if this method block was already resolved.
					throw MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ___exception, __newDisposables__, __transientScope__);
				}
				finally
				{
					// Interlocked access is only required to make transient and parallel access safe
					// because of resolutionCounter != 0 always static access without interlocked would be also possible.
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					// The value is greater than 1 if the container is currently disposing (within using, where the body action may spawns
					// transient resolutions) or if container is actively used in any parallel path/thread (so something else is currently calling Resolve or Dispose on
					// this container). Then the resolution counter is greater than 0 and no finalizer code should be executed, because on a successful scenario
					// dispose is called eventually by someone again or on an unsuccessful scenario the using body action (if dispose is called by using syntax)
					// will spawn an exception and will leave this container on an unusable state. So it can be said that the user has not made any correct use of
					// this container, so no guarantees for anything on the container side are given.
					MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_597?.Release();
			}
			_containerInstanceLock_1_597 = null; // Not longer needed since only executed once per instance type.
			return _containerInstanceFieldDisplayFocusedExternalElementView_1_596;
		}
		#endregion
	}
	#pragma warning restore
}
