/*
 * Lazily builds four container-wide single instances and caches each in its own field, so later
 * calls return the same object: a machine-registry configuration storage, a factory for
 * block-account view models, a view for inactive subscriptions and a CEF configuration handler.
 * Every getter follows one sequence: a lock-free check of the cached field, a wait on a
 * per-instance SemaphoreSlim, a second check, a disposed check, dependency resolution and
 * construction, a second disposed check, then disposal bookkeeping before the field is published.
 * A shared counter, resolutionCounter_1_21, is raised for each construction and lowered in a
 * finally block. The container's disposal stack and transient-scope list collect what each
 * construction leaves behind. The factory delegates handed to two of the instances do not cache;
 * each call builds a fresh object through the same bookkeeping.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
namespace DeepL.DI
{
// The class-level attributes configure resolution for the whole container. CurrentTextsViewModel
// is aggregated as a container instance, and the two constructor choices name the parameter types
// to select for ProcessInfo (an int) and for TimeSpan (none). ILogger resolves to Logger and
// ICryptography to HybridCryptographyAesGcm. The CreateFunction entries name entry points such as
// CreateApp, and the InitializedInstances entries list the types that are set up together with the
// container.
[global::MrMeeseeks.DIE.Configuration.Attributes.ContainerInstanceImplementationAggregationAttribute(typeof(global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel))]
[global::MrMeeseeks.DIE.Configuration.Attributes.ConstructorChoiceAttribute(typeof(global::DeepL.Utilities.ProcessInfo), typeof(int))]
[global::MrMeeseeks.DIE.Configuration.Attributes.ConstructorChoiceAttribute(typeof(System.TimeSpan))]
[global::MrMeeseeks.DIE.Configuration.Attributes.ImplementationChoiceAttribute(typeof(global::DeepL.Utilities.Logging.ILogger), typeof(global::DeepL.Utilities.Logging.Logger))]
[global::MrMeeseeks.DIE.Configuration.Attributes.ImplementationChoiceAttribute(typeof(global::DeepL.Models.Cryptography.ICryptography), typeof(global::DeepL.Models.Cryptography.HybridCryptographyAesGcm))]
[global::MrMeeseeks.DIE.Configuration.Attributes.CreateFunctionAttribute(typeof(global::DeepL.Views.App), "CreateApp")]
[global::MrMeeseeks.DIE.Configuration.Attributes.CreateFunctionAttribute(typeof(global::DeepL.Views.IAppRemovalContext), "CreateAppRemovalContext")]
[global::MrMeeseeks.DIE.Configuration.Attributes.CreateFunctionAttribute(typeof(global::DeepL.Models.ABExperimentation.IAbManageChoosers), "CreateAbManageChoosers")]
[global::MrMeeseeks.DIE.Configuration.Attributes.CreateFunctionAttribute(typeof(global::DeepL.Models.App.IInstallationSourceManager), "CreateInstallationSourceManager")]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.Oidc.InitializeLoginTrigger))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.Views.Browser.Initialization.CefLibraryLoader))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.Utilities.Performance.OpenTelemetryPerformanceTransactionManager))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.Localization.CultureInfoSettingsViewModel))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.Models.FeatureGates.FeatureGatesManager))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.Views.SleepMode.WakeUpObserver))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.B2B.BlockUsage.BlockUsageListener))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.MainWindow.TranslatorShortcutObserver))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.MainWindow.RewriteShortcutObserver))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.MainWindow.DocTransShortcutObserver))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.Notifications.SystemNotificationsListener))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.Oidc.OidcNotifier))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.ViewModels.MainWindow.MainWindowHideAssistantTrigger))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.Utilities.BrExt.NativeMessagingCommunication))]
[global::MrMeeseeks.DIE.Configuration.Attributes.InitializedInstancesAttribute(typeof(global::DeepL.Models.NativeMessaging.NativeMessagingConnectionListener))]
sealed partial class Container: global::MrMeeseeks.DIE.IDisposableRange_0_9, global::DeepL.DI.Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
{
	// Returns the single MachineRegistryAppConfigurationStorage for this container, built on first
	// use from the container's RegistryManager and Logger instances. Concurrent first callers are
	// serialized by _containerInstanceLock_1_369, so at most one object is stored in the field.
	private global::DeepL.Models.Configuration.MachineRegistryAppConfigurationStorage GetContainerInstanceMachineRegistryAppConfigurationStorage_362_0()
	{
		// Per-call disposal bookkeeping. When construction succeeds, createdObjects is merged into
		// the transient-scope list and disposeLocalInstance is pushed onto the container's
		// disposal stack. When construction fails, both are passed to the exception handler
		// instead.
		global::System.Collections.Generic.List<object> createdObjects = new global::System.Collections.Generic.List<object>();
		ConcurrentStack<object> disposeLocalInstance = new ConcurrentStack<object>();
		// Fast path without locking. The field is assigned at most once in this method, so any
		// caller after the first successful build returns here without touching the semaphore.
		if (this._containerInstanceFieldMachineRegistryAppConfigurationStorage_1_368 is not null)
		{
			return this._containerInstanceFieldMachineRegistryAppConfigurationStorage_1_368;
		}
		// The lock is copied to a local before waiting because the field is cleared to null after
		// a successful build; the copy makes sure the same semaphore that was waited on is
		// released in the finally below. If the field is already null, the null-conditional Wait
		// and Release do nothing.
		var containerInstanceLock_1_369 = this._containerInstanceLock_1_369;
		containerInstanceLock_1_369?.Wait();
		try
		{
			// Second check inside the lock. A thread that waited while another built the instance
			// finds the field set and returns it, so the constructor does not run twice. This
			// early return skips the clearing of the lock field below, which is left to the thread
			// that did the build.
			if (this._containerInstanceFieldMachineRegistryAppConfigurationStorage_1_368 is not null)
			{
				return this._containerInstanceFieldMachineRegistryAppConfigurationStorage_1_368;
			}
			// A container already marked disposed throws ObjectDisposedException here, before any
			// dependency is resolved or the counter is touched.
			if (this.Disposed_1_2)
			{
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.MachineRegistryAppConfigurationStorage\" instance anymore.");
			}
			try
			{
				// The counter records resolutions in progress. It is raised before any dependency
				// is resolved and lowered in the finally block, whether construction succeeds or
				// throws.
				global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
				// Both dependencies are container instances obtained through their own getters, so
				// this call may build them first if nothing has requested them yet.
				global::DeepL.Utilities.Registry.RegistryManager registryManager_215_41 = this.GetContainerInstanceRegistryManager_208_0();
				global::DeepL.Utilities.Logging.Logger logger_52_104 = this.GetContainerInstanceLogger_34_0();
				global::DeepL.Models.Configuration.MachineRegistryAppConfigurationStorage localMachineRegistryAppConfigurationStorage_1_362 = new global::DeepL.Models.Configuration.MachineRegistryAppConfigurationStorage(registryManager_215_41, logger_52_104);
				// Disposal may have started while the dependencies were being resolved, so the
				// flag is checked again before the new object is published. Throwing here sends
				// this call's bookkeeping to the exception handler rather than to the disposal
				// stack.
				if (this.Disposed_1_2)
				{
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.MachineRegistryAppConfigurationStorage\" instance anymore.");
				}
				// The per-call stack is pushed as a single entry onto the container's disposal
				// stack. The created-objects list is merged into transientScopeDisposal_1_23 while
				// holding transientScopeDisposalLock_1_24, because several resolutions can add to
				// that list at the same time.
				this._disposal_1_5.Push(disposeLocalInstance);
				this.transientScopeDisposalLock_1_24.Wait();
				try
				{
					this.transientScopeDisposal_1_23.AddRange(createdObjects);
				}
				finally
				{
					this.transientScopeDisposalLock_1_24.Release();
				}
				// The cached field is set as the last step of the success path, after the disposed
				// recheck and the bookkeeping above.
				this._containerInstanceFieldMachineRegistryAppConfigurationStorage_1_368 = localMachineRegistryAppConfigurationStorage_1_362;
			}
			catch (global::System.Exception exception)
			{
				// DisposeExceptionHandlingSyncOnly_0_19 receives the container, the original
				// exception and this call's bookkeeping. Its return value is what gets thrown, so
				// callers see the exception it returns rather than the raw one.
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeLocalInstance, createdObjects);
			}
			finally
			{
				// The counter is decremented first, and then ReleaseDisposeAsync_0_21 gets the
				// disposed flag and the counter by reference, together with
				// releaseDisposeAsync_1_22. Its check therefore sees a count from which this
				// resolution has already been removed.
				global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_369?.Release();
		}
		// Reached only after a successful build, because both early returns and any thrown
		// exception skip this line. Once the field is set the semaphore is no longer needed, and
		// clearing it lets a later caller that slips past the first check skip waiting, since Wait
		// and Release are null-conditional.
		this._containerInstanceLock_1_369 = default(global::System.Threading.SemaphoreSlim?);
		return this._containerInstanceFieldMachineRegistryAppConfigurationStorage_1_368;
	}
	// Returns the single BlockAccountViewModelFactory for this container, cached like the other
	// instances in this file. The factory receives three delegates, one per blocked-account view
	// model, and each delegate builds a new view model on every call instead of reusing one.
	private global::DeepL.ViewModels.B2B.BlockUsage.BlockAccountViewModelFactory GetContainerInstanceBlockAccountViewModelFactory_372_0()
	{
		global::System.Collections.Generic.List<object> createdObjects = new global::System.Collections.Generic.List<object>();
		ConcurrentStack<object> disposeLocalInstance = new ConcurrentStack<object>();
		if (this._containerInstanceFieldBlockAccountViewModelFactory_1_370 is not null)
		{
			return this._containerInstanceFieldBlockAccountViewModelFactory_1_370;
		}
		var containerInstanceLock_1_371 = this._containerInstanceLock_1_371;
		containerInstanceLock_1_371?.Wait();
		try
		{
			if (this._containerInstanceFieldBlockAccountViewModelFactory_1_370 is not null)
			{
				return this._containerInstanceFieldBlockAccountViewModelFactory_1_370;
			}
			if (this.Disposed_1_2)
			{
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockAccountViewModelFactory\" instance anymore.");
			}
			try
			{
				global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
				// Each delegate invocation allocates its own createdObjects_1 and
				// disposeLocalInstance_1. Objects from one call are therefore recorded separately
				// from those of any other call and from the factory getter's own bookkeeping.
				global::System.Func<global::DeepL.ViewModels.B2B.BlockUsage.BlockAnonymousAccountViewModel> createBlockAnonymousAccountViewModelFunc_523_146 = 
				() => {
					global::System.Collections.Generic.List<object> createdObjects_1 = new global::System.Collections.Generic.List<object>();
					ConcurrentStack<object> disposeLocalInstance_1 = new ConcurrentStack<object>();
					// The lambda captures this, so the disposed check runs when the delegate is
					// invoked, which may be long after the factory was built. Calling the delegate
					// on a disposed container throws ObjectDisposedException.
					if (this.Disposed_1_2)
					{
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockAnonymousAccountViewModel\" instance anymore.");
					}
					try
					{
						// Delegate calls use the same counter as the getters, so a resolution made
						// through the factory counts as in progress while
						// CreateBlockAnonymousAccountViewModel_525_2 runs.
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						// The creation method receives this call's stack and list and may record
						// into them the objects it builds. Those entries reach the container's
						// disposal structures only in the steps below.
						global::DeepL.ViewModels.B2B.BlockUsage.BlockAnonymousAccountViewModel localcreateBlockAnonymousAccountViewModelFuncFuncInvocationResult = this.CreateBlockAnonymousAccountViewModel_525_2(disposeLocalInstance_1, createdObjects_1);
						if (this.Disposed_1_2)
						{
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockAnonymousAccountViewModel\" instance anymore.");
						}
						// No field is set here, unlike in the getter. The new view model is
						// returned directly once its bookkeeping is handed over, so two calls
						// return two distinct objects.
						this._disposal_1_5.Push(disposeLocalInstance_1);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(createdObjects_1);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return localcreateBlockAnonymousAccountViewModelFuncFuncInvocationResult;
					}
					catch (global::System.Exception exception)
					{
						// A failure in the creation call or in either disposed check becomes the
						// exception returned by DisposeExceptionHandlingSyncOnly_0_19, which
						// receives this call's own stack and list.
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeLocalInstance_1, createdObjects_1);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				};
				// Same shape as the anonymous-account delegate, but it builds a new
				// BlockFreeAccountViewModel through CreateBlockFreeAccountViewModel_526_2 on each
				// call.
				global::System.Func<global::DeepL.ViewModels.B2B.BlockUsage.BlockFreeAccountViewModel> createBlockFreeAccountViewModelFunc_524_142 = 
				() => {
					global::System.Collections.Generic.List<object> createdObjects_1 = new global::System.Collections.Generic.List<object>();
					ConcurrentStack<object> disposeLocalInstance_1 = new ConcurrentStack<object>();
					if (this.Disposed_1_2)
					{
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockFreeAccountViewModel\" instance anymore.");
					}
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						global::DeepL.ViewModels.B2B.BlockUsage.BlockFreeAccountViewModel localcreateBlockFreeAccountViewModelFuncFuncInvocationResult = this.CreateBlockFreeAccountViewModel_526_2(disposeLocalInstance_1, createdObjects_1);
						if (this.Disposed_1_2)
						{
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockFreeAccountViewModel\" instance anymore.");
						}
						this._disposal_1_5.Push(disposeLocalInstance_1);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(createdObjects_1);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return localcreateBlockFreeAccountViewModelFuncFuncInvocationResult;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeLocalInstance_1, createdObjects_1);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				};
				// Third delegate of the same shape, producing a new
				// BlockSubscriptionExpiredViewModel through
				// CreateBlockSubscriptionExpiredViewModel_527_2 each time it is called.
				global::System.Func<global::DeepL.ViewModels.B2B.BlockUsage.BlockSubscriptionExpiredViewModel> createBlockSubscriptionExpiredViewModelFunc_525_148 = 
				() => {
					global::System.Collections.Generic.List<object> createdObjects_1 = new global::System.Collections.Generic.List<object>();
					ConcurrentStack<object> disposeLocalInstance_1 = new ConcurrentStack<object>();
					if (this.Disposed_1_2)
					{
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockSubscriptionExpiredViewModel\" instance anymore.");
					}
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						global::DeepL.ViewModels.B2B.BlockUsage.BlockSubscriptionExpiredViewModel localcreateBlockSubscriptionExpiredViewModelFuncFuncInvocationResult = this.CreateBlockSubscriptionExpiredViewModel_527_2(disposeLocalInstance_1, createdObjects_1);
						if (this.Disposed_1_2)
						{
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockSubscriptionExpiredViewModel\" instance anymore.");
						}
						this._disposal_1_5.Push(disposeLocalInstance_1);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(createdObjects_1);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return localcreateBlockSubscriptionExpiredViewModelFuncFuncInvocationResult;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeLocalInstance_1, createdObjects_1);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				};
				// The delegates are passed in, not view models, and this method calls none of
				// them. Each view model is built only when the factory's own code invokes the
				// matching delegate.
				global::DeepL.ViewModels.B2B.BlockUsage.BlockAccountViewModelFactory localBlockAccountViewModelFactory_1_364 = new global::DeepL.ViewModels.B2B.BlockUsage.BlockAccountViewModelFactory(createBlockAnonymousAccountViewModelFunc_523_146, createBlockFreeAccountViewModelFunc_524_142, createBlockSubscriptionExpiredViewModelFunc_525_148);
				if (this.Disposed_1_2)
				{
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.B2B.BlockUsage.BlockAccountViewModelFactory\" instance anymore.");
				}
				// The getter's own bookkeeping is recorded once here, separately from any entries
				// that later delegate calls push.
				this._disposal_1_5.Push(disposeLocalInstance);
				this.transientScopeDisposalLock_1_24.Wait();
				try
				{
					this.transientScopeDisposal_1_23.AddRange(createdObjects);
				}
				finally
				{
					this.transientScopeDisposalLock_1_24.Release();
				}
				// The factory is published only after the disposed recheck and the bookkeeping
				// have succeeded, as with the other instances here.
				this._containerInstanceFieldBlockAccountViewModelFactory_1_370 = localBlockAccountViewModelFactory_1_364;
			}
			catch (global::System.Exception exception)
			{
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeLocalInstance, createdObjects);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_371?.Release();
		}
		this._containerInstanceLock_1_371 = default(global::System.Threading.SemaphoreSlim?);
		return this._containerInstanceFieldBlockAccountViewModelFactory_1_370;
	}
	// Returns the single DisplayInactiveSubscriptionView for this container. It is built from the
	// shared Logger, DispatcherSchedulerOwner and CurrentActiveWindow instances plus two
	// delegates. One delegate creates an inactive-subscription view model, and the other creates
	// an InactiveSubscriptionView for a view model that the caller supplies.
	private global::DeepL.Views.Oidc.DisplayInactiveSubscriptionView GetContainerInstanceDisplayInactiveSubscriptionView_389_0()
	{
		global::System.Collections.Generic.List<object> createdObjects = new global::System.Collections.Generic.List<object>();
		ConcurrentStack<object> disposeLocalInstance = new ConcurrentStack<object>();
		if (this._containerInstanceFieldDisplayInactiveSubscriptionView_1_372 is not null)
		{
			return this._containerInstanceFieldDisplayInactiveSubscriptionView_1_372;
		}
		var containerInstanceLock_1_373 = this._containerInstanceLock_1_373;
		containerInstanceLock_1_373?.Wait();
		try
		{
			if (this._containerInstanceFieldDisplayInactiveSubscriptionView_1_372 is not null)
			{
				return this._containerInstanceFieldDisplayInactiveSubscriptionView_1_372;
			}
			if (this.Disposed_1_2)
			{
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.DisplayInactiveSubscriptionView\" instance anymore.");
			}
			try
			{
				global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
				// These three are container instances resolved through their own getters, so the
				// view shares them with every other consumer in this container.
				global::DeepL.Utilities.Logging.Logger logger_17_15 = this.GetContainerInstanceLogger_34_0();
				global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_18_54 = this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
				global::DeepL.Views.MainWindow.CurrentActiveWindow currentActiveWindow_331_164 = this.GetContainerInstanceCurrentActiveWindow_121_0();
				// Produces a new IInactiveSubscriptionViewModel on each call through
				// CreateIInactiveSubscriptionViewModel_535_2, with the same disposed checks,
				// counter handling and bookkeeping as the factory delegates above.
				global::System.Func<global::DeepL.ViewModels.Oidc.IInactiveSubscriptionViewModel> iInactiveSubscriptionViewModelFunc_332_15 = 
				() => {
					global::System.Collections.Generic.List<object> createdObjects_1 = new global::System.Collections.Generic.List<object>();
					ConcurrentStack<object> disposeLocalInstance_1 = new ConcurrentStack<object>();
					if (this.Disposed_1_2)
					{
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.IInactiveSubscriptionViewModel\" instance anymore.");
					}
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						global::DeepL.ViewModels.Oidc.IInactiveSubscriptionViewModel localiInactiveSubscriptionViewModelFuncFuncInvocationResult = this.CreateIInactiveSubscriptionViewModel_535_2(disposeLocalInstance_1, createdObjects_1);
						if (this.Disposed_1_2)
						{
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.IInactiveSubscriptionViewModel\" instance anymore.");
						}
						this._disposal_1_5.Push(disposeLocalInstance_1);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(createdObjects_1);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return localiInactiveSubscriptionViewModelFuncFuncInvocationResult;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeLocalInstance_1, createdObjects_1);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				};
				// Takes a view model as its argument and forwards it to
				// CreateInactiveSubscriptionView. The view is built around whichever model the
				// caller passes, for example one just returned by the delegate above.
				global::System.Func<global::DeepL.ViewModels.Oidc.IInactiveSubscriptionViewModel, global::DeepL.Views.Oidc.InactiveSubscriptionView> createInactiveSubscriptionViewFunc_334_135 = 
				(global::DeepL.ViewModels.Oidc.IInactiveSubscriptionViewModel iInactiveSubscriptionViewModel_332_118) => {
					global::System.Collections.Generic.List<object> createdObjects_1 = new global::System.Collections.Generic.List<object>();
					ConcurrentStack<object> disposeLocalInstance_1 = new ConcurrentStack<object>();
					if (this.Disposed_1_2)
					{
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.InactiveSubscriptionView\" instance anymore.");
					}
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						// The caller's view model comes first, followed by this call's stack and
						// list. Objects created for the view are recorded apart from the model's,
						// because the model was created by a separate delegate call with its own
						// bookkeeping.
						global::DeepL.Views.Oidc.InactiveSubscriptionView localcreateInactiveSubscriptionViewFuncFuncInvocationResult = this.CreateInactiveSubscriptionView(iInactiveSubscriptionViewModel_332_118, disposeLocalInstance_1, createdObjects_1);
						if (this.Disposed_1_2)
						{
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.InactiveSubscriptionView\" instance anymore.");
						}
						this._disposal_1_5.Push(disposeLocalInstance_1);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(createdObjects_1);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return localcreateInactiveSubscriptionViewFuncFuncInvocationResult;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeLocalInstance_1, createdObjects_1);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				};
				global::DeepL.Views.Oidc.DisplayInactiveSubscriptionView localDisplayInactiveSubscriptionView_1_366 = new global::DeepL.Views.Oidc.DisplayInactiveSubscriptionView(logger_17_15, dispatcherSchedulerOwner_18_54, currentActiveWindow_331_164, iInactiveSubscriptionViewModelFunc_332_15, createInactiveSubscriptionViewFunc_334_135);
				if (this.Disposed_1_2)
				{
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.DisplayInactiveSubscriptionView\" instance anymore.");
				}
				this._disposal_1_5.Push(disposeLocalInstance);
				this.transientScopeDisposalLock_1_24.Wait();
				try
				{
					this.transientScopeDisposal_1_23.AddRange(createdObjects);
				}
				finally
				{
					this.transientScopeDisposalLock_1_24.Release();
				}
				// The view is stored as the container's instance only after construction, the
				// disposed recheck and the bookkeeping have all succeeded.
				this._containerInstanceFieldDisplayInactiveSubscriptionView_1_372 = localDisplayInactiveSubscriptionView_1_366;
			}
			catch (global::System.Exception exception)
			{
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeLocalInstance, createdObjects);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_373?.Release();
		}
		this._containerInstanceLock_1_373 = default(global::System.Threading.SemaphoreSlim?);
		return this._containerInstanceFieldDisplayInactiveSubscriptionView_1_372;
	}
	// Returns the single CefConfigurationHandling for this container. Unlike the other instances
	// here, it is built with its parameterless constructor and then receives the shared
	// OptionsRepository through the Repository property initializer.
	private global::DeepL.Persistence.Option.Handling.CefConfigurationHandling GetContainerInstanceCefConfigurationHandling_392_0()
	{
		global::System.Collections.Generic.List<object> createdObjects = new global::System.Collections.Generic.List<object>();
		ConcurrentStack<object> disposeLocalInstance = new ConcurrentStack<object>();
		if (this._containerInstanceFieldCefConfigurationHandling_1_374 is not null)
		{
			return this._containerInstanceFieldCefConfigurationHandling_1_374;
		}
		var containerInstanceLock_1_375 = this._containerInstanceLock_1_375;
		containerInstanceLock_1_375?.Wait();
		try
		{
			if (this._containerInstanceFieldCefConfigurationHandling_1_374 is not null)
			{
				return this._containerInstanceFieldCefConfigurationHandling_1_374;
			}
			if (this.Disposed_1_2)
			{
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.CefConfigurationHandling\" instance anymore.");
			}
			try
			{
				global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
				global::DeepL.Persistence.Option.OptionsRepository optionsRepository_107_43 = this.GetContainerInstanceOptionsRepository_107_0();
				// The property is set inside the object initializer, before the instance is
				// assigned to the local, so nothing later in this method can see a handler without
				// its repository.
				global::DeepL.Persistence.Option.Handling.CefConfigurationHandling localCefConfigurationHandling_1_368 = new global::DeepL.Persistence.Option.Handling.CefConfigurationHandling()
				{
					Repository = optionsRepository_107_43
				};
				// Same post-construction disposed check as in the other getters. If disposal
				// started while the repository was being resolved, the handler is never stored,
				// and the exception handler receives this call's bookkeeping.
				if (this.Disposed_1_2)
				{
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.CefConfigurationHandling\" instance anymore.");
				}
				this._disposal_1_5.Push(disposeLocalInstance);
				this.transientScopeDisposalLock_1_24.Wait();
				try
				{
					this.transientScopeDisposal_1_23.AddRange(createdObjects);
				}
				finally
				{
					this.transientScopeDisposalLock_1_24.Release();
				}
				this._containerInstanceFieldCefConfigurationHandling_1_374 = localCefConfigurationHandling_1_368;
			}
			catch (global::System.Exception exception)
			{
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, disposeLocalInstance, createdObjects);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_375?.Release();
		}
		// Cleared only on the success path, as in the other getters. A failed build leaves the
		// semaphore in place, so the next attempt still serializes concurrent callers.
		this._containerInstanceLock_1_375 = default(global::System.Threading.SemaphoreSlim?);
		return this._containerInstanceFieldCefConfigurationHandling_1_374;
	}
}
}
