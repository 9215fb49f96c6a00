/*
 * Builds, once per container, each of three hidden-menu view models (experiments, audio and
 * browser-extension messaging) and caches each in its own field so later calls return the same
 * object. Each resolver checks the cached field without a lock, then waits on that field's own
 * lock and checks again before building, so at most one caller builds it. Dependencies come from
 * other container-instance getters, from new objects, or from Lazy and Func wrappers that repeat
 * the same disposal-checked build when invoked. Every build, top-level or deferred, raises
 * resolutionCounter_1_21 while it runs and files its disposal stack on _disposal_1_5 and its state
 * objects on transientScopeDisposal_1_23.
 */
#nullable enable
namespace DeepL.DI
{
	internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, global::System.IAsyncDisposable, global::System.IDisposable, global::DeepL.DI.Container.ITransientScope_1_27
	{
		/// <summary>
		/// Resolver method for <see cref="global::DeepL.ViewModels.HiddenMenu.Experiments.HiddenMenuExperimentViewModel"/>. Container instance, with sync only disposal.
		/// </summary>
		/// <returns>Created or reused <see cref="global::DeepL.ViewModels.HiddenMenu.Experiments.HiddenMenuExperimentViewModel"/> instance.</returns>
		private global::DeepL.ViewModels.HiddenMenu.Experiments.HiddenMenuExperimentViewModel GetContainerInstanceHiddenMenuExperimentViewModel_718_0()
		{
			#region Try, Catch, Finally

			// Collects state objects made while building the graph; on success they are appended
			// to transientScopeDisposal_1_23, on failure they go to the exception handler together
			// with localdisposal.
			var localstates = new global::System.Collections.Generic.List<object>();
			// Per-build stack of objects to dispose; on success the whole stack is pushed as one
			// entry onto _disposal_1_5.
			var localdisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

			// Fast path: once the field is set, callers return the cached instance without
			// touching the lock.
			if(this._containerInstanceFieldHiddenMenuExperimentViewModel_1_582 != null)
				return this._containerInstanceFieldHiddenMenuExperimentViewModel_1_582;
            
			var containerInstanceLock_1_583 = this._containerInstanceLock_1_583;
			// The null-conditional makes this a no-op once the field has been nulled after a
			// successful build.
			containerInstanceLock_1_583?.Wait();
            
			try
			{
            
				// check if container field has been created in mean time 
				if(this._containerInstanceFieldHiddenMenuExperimentViewModel_1_582 != null)
					return this._containerInstanceFieldHiddenMenuExperimentViewModel_1_582;
				// The disposal check comes after the cache check, so an instance built before
				// disposal is still returned from the cache.
				if (this.Disposed_1_2) {
					throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.Experiments.HiddenMenuExperimentViewModel\" instance anymore.");
				}

				// Increment is the first statement of this try, so the finally's decrement always
				// pairs with it, even when a dependency throws.
				try
				{
					#region Parameter and Required 

					// Counts resolutions in flight; every deferred build below raises and lowers
					// the same counter around its own work.
					global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
					// The UI test manager is handed below to the overwrite-container factory along
					// with both lazy containers.
					var local586= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceUiTestManager_97_0();
					// Deferred: nothing is built until Value is read. With the default Lazy mode
					// the factory runs at most once per Lazy, and if it throws, that exception is
					// cached and rethrown on later reads.
					var local587= /* REGULARMETHODSTATEMENT */ new global::System.Lazy<global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer>(() =>
					{
						#region Try, Catch, Finally
						
						// Fresh state list and disposal stack per deferred build, so objects it
						// creates are filed separately from the outer resolution.
						var locallocalstates = new global::System.Collections.Generic.List<object>();
						var localdisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

						// Checked again here because this body may run long after the outer
						// resolution has finished.
						if (this.Disposed_1_2) {
							throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
						}

						try
						{
							#region Parameter and Required 

							// This counter bump sits inside the try so the matching decrement in
							// the finally below always runs.
							global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
							// The create method receives the local stack and list so anything
							// disposable it makes lands in them.
							var locallocal1= /* REGULARMETHODSTATEMENT */ this.CreateAbFlagSystemOverwriteContainer_460_2(localdisposal, locallocalstates); 
							// Disposal may have started while the object was being built; throwing
							// here sends the new objects to the exception handler instead of
							// registering them on a container that is disposing.
							if (this.Disposed_1_2) {
								throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer\" instance anymore.");
							}
							// The whole local stack becomes one entry on the container's disposal
							// stack.
							this._disposal_1_5.Push(localdisposal);
							// transientScopeDisposal_1_23 is shared across threads; this lock
							// guards the AddRange, and the finally releases it even if AddRange
							// throws.
							this.transientScopeDisposalLock_1_24.Wait();
							try {
								this.transientScopeDisposal_1_23.AddRange(locallocalstates);
							}
							finally {
								this.transientScopeDisposalLock_1_24.Release();
							}

							#endregion

							// The created value is cast to the exact type this Lazy exposes.
							return (global::DeepL.Models.ABExperimentation.AbFlagSystemOverwriteContainer)locallocal1;
						}
						catch (global::System.Exception localException)
						{
							// DisposeUtility_0_0 receives the failure with the partly filled stack
							// and list; whatever it returns is thrown to the caller reading Value.
							throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localdisposal, locallocalstates);
						}
						finally
						{
							// Balances the increment above whether the build succeeded or threw.
							global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
							// After each deferred build ends, the disposed flag, the counter and
							// releaseDisposeAsync_1_22 go to DisposeUtility_0_0, so disposal can
							// observe the finished resolution.
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
						}
						
						#endregion
					});
					// Second deferred container, built by the same pattern as the first; neither
					// is created until something reads its Value.
					var local588= /* REGULARMETHODSTATEMENT */ new global::System.Lazy<global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer>(() =>
					{
						#region Try, Catch, Finally
						
						var locallocalstates = new global::System.Collections.Generic.List<object>();
						var localdisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

						if (this.Disposed_1_2) {
							throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
						}

						try
						{
							#region Parameter and Required 

							global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
							// Only the type being built differs from the first Lazy's body above.
							var locallocal2= /* REGULARMETHODSTATEMENT */ this.CreateUiTestAbFlagSystemOverrideContainer_461_2(localdisposal, locallocalstates); 
							if (this.Disposed_1_2) {
								throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer\" instance anymore.");
							}
							this._disposal_1_5.Push(localdisposal);
							this.transientScopeDisposalLock_1_24.Wait();
							try {
								this.transientScopeDisposal_1_23.AddRange(locallocalstates);
							}
							finally {
								this.transientScopeDisposalLock_1_24.Release();
							}

							#endregion

							return (global::DeepL.Models.ABExperimentation.UiTestAbFlagSystemOverrideContainer)locallocal2;
						}
						catch (global::System.Exception localException)
						{
							throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localdisposal, locallocalstates);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
						}
						
						#endregion
					});
					// Receives the UI test manager and both Lazy containers, so only a container
					// whose Value it, or later code, reads is ever built.
					var local589= /* REGULARMETHODSTATEMENT */ this.DIE_Factory_IAbFlagSystemOverwriteContainer(local586,local587,local588);
					// Container instance, so this is the same object each time it is resolved
					// anywhere in this container.
					var local590= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceAbManageExperiments_163_0();
					// The chooser list is wrapped in a Lazy passed straight into the constructor,
					// so the list is built on first Value read, not now.
					var local591= /* REGULARMETHODSTATEMENT */ new global::DeepL.Models.ABExperimentation.AbManageChoosers(/* REGULARMETHODSTATEMENT */ new global::System.Lazy<global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>>(() =>
					{
						#region Try, Catch, Finally
						
						var locallocalstates = new global::System.Collections.Generic.List<object>();
						var localdisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

						if (this.Disposed_1_2) {
							throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>\" instance anymore.");
						}

						try
						{
							#region Parameter and Required 

							global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
							// The list's contents come from CreateIReadOnlyList_105_2; this body
							// only adds the disposal bookkeeping around it.
							var locallocal589= /* REGULARMETHODSTATEMENT */ this.CreateIReadOnlyList_105_2(localdisposal, locallocalstates); 
							if (this.Disposed_1_2) {
								throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>\" instance anymore.");
							}
							this._disposal_1_5.Push(localdisposal);
							this.transientScopeDisposalLock_1_24.Wait();
							try {
								this.transientScopeDisposal_1_23.AddRange(locallocalstates);
							}
							finally {
								this.transientScopeDisposalLock_1_24.Release();
							}

							#endregion

							return (global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>)locallocal589;
						}
						catch (global::System.Exception localException)
						{
							throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localdisposal, locallocalstates);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
						}
						
						#endregion
					} ));
					// Parameterized factory: unlike the Lazy wrappers, every call builds a new
					// overwrite view model and pushes one more disposal stack onto _disposal_1_5.
					var local592= /* LAMBDAFUNC  */ new global::System.Func<int, string, global::DeepL.Models.ABExperimentation.AbExperimentType, global::DeepL.ViewModels.HiddenMenu.Experiments.IAbExperimentOverwriteViewModel>((int32_759_0, string_759_1, abExperimentType_759_2) =>
					{
						#region Try, Catch, Finally
						
						var locallocalstates = new global::System.Collections.Generic.List<object>();
						var localdisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

						if (this.Disposed_1_2) {
							throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.Experiments.IAbExperimentOverwriteViewModel\" instance anymore.");
						}

						try
						{
							#region Parameter and Required 

							global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
							// Arguments are reordered here: calling the delegate as (3, "x", t)
							// calls the create method with ("x", 3, t), string first.
							var locallocal590= /* REGULARMETHODSTATEMENT */ this.CreateIAbExperimentOverwriteViewModel_798_5(string_759_1, int32_759_0, abExperimentType_759_2, localdisposal, locallocalstates); 
							if (this.Disposed_1_2) {
								throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.Experiments.IAbExperimentOverwriteViewModel\" instance anymore.");
							}
							// Each invocation adds its own stack, so N calls leave N entries on
							// _disposal_1_5.
							this._disposal_1_5.Push(localdisposal);
							this.transientScopeDisposalLock_1_24.Wait();
							try {
								this.transientScopeDisposal_1_23.AddRange(locallocalstates);
							}
							finally {
								this.transientScopeDisposalLock_1_24.Release();
							}

							#endregion

							return (global::DeepL.ViewModels.HiddenMenu.Experiments.IAbExperimentOverwriteViewModel)locallocal590;
						}
						catch (global::System.Exception localException)
						{
							throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localdisposal, locallocalstates);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
						}
						
						#endregion
					} );
					// These getters each return their own cached container instance, so the view
					// model shares them with any other consumer in this container.
					var local593= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceDisplayExternalSites_134_0();
					var local594= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceDeveloperOptions_66_0();
					var local595= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceDisplaySaveFileDialog_625_0();
					var local596= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceDisplayChooseFileDialog_623_0();
					var local597= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceDisplayMessageBox_133_0();
					// The button-info factory is built new, but since the view model is cached,
					// this happens once per container.
					var local598= /* REGULARMETHODSTATEMENT */ new global::DeepL.ViewModels.Dialogs.Display.MessageBoxButtonInfoFactory(/* REGULARMETHODSTATEMENT */ this.GetContainerInstanceCurrentTextsViewModel_40_0());
					var local599= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceFileSystem_106_0();
					var local600= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceEventAggregator_61_0();
					var local601= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceLogger_34_0();
					// Built from the same file system and logger instances that are also passed
					// directly to the view model.
					var local602= /* REGULARMETHODSTATEMENT */ new global::DeepL.Utilities.Process.ProcessHelper(/* REGULARMETHODSTATEMENT */ local599,local601);
					var local603= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceDisplayCreateWebExperimentOverrideWindow_760_0();
					// All dependencies are resolved before this call; if any step above threw,
					// this constructor never runs.
					var local604= /* REGULARMETHODSTATEMENT */ new global::DeepL.ViewModels.HiddenMenu.Experiments.HiddenMenuExperimentViewModel(local589,local590,local591,local592,local593,local594,local594,local595,local596,local597,local598,local599,local600,local601,local602,local603);
					// Disposal may have begun while dependencies were being resolved; throwing now
					// routes everything through the catch below instead of caching a view model on
					// a disposing container.
					if (this.Disposed_1_2) {
						throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.Experiments.HiddenMenuExperimentViewModel\" instance anymore.");
					}
					// Registers this build's disposal stack with the container before the instance
					// is published in the cache field.
					this._disposal_1_5.Push(localdisposal);
					// Same guard as in the deferred builds: AddRange on the shared list happens
					// only under transientScopeDisposalLock_1_24.
					this.transientScopeDisposalLock_1_24.Wait();
					try {
						this.transientScopeDisposal_1_23.AddRange(localstates);
					}
					finally {
						this.transientScopeDisposalLock_1_24.Release();
					}

					#endregion

					// Published only after registration succeeded; on any exception the field
					// stays null, so a later call will try the whole build again.
					this._containerInstanceFieldHiddenMenuExperimentViewModel_1_582 = local604;
				}
				catch (global::System.Exception localException)
				{
					// Failure path: the exception handler receives this build's disposal stack and
					// states, and its return value is rethrown.
					throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localdisposal, localstates);
				}
				finally
				{
					// Runs on success and on failure, keeping resolutionCounter_1_21 balanced with
					// the increment at the top of the try.
					global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
					global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				// Released in a finally so a thrown build never leaves waiters blocked on the
				// lock.
				containerInstanceLock_1_583?.Release();
			}
            
			// Reached only after a successful build, since early returns and exceptions leave
			// earlier; from now on any caller that reads the null lock skips waiting.
			this._containerInstanceLock_1_583 = null;
            
			// Reaching this line means the try neither returned early nor threw, so the field was
			// assigned just above.
			return this._containerInstanceFieldHiddenMenuExperimentViewModel_1_582!; // can't be null at this point
			#endregion
		}
		/// <summary>
		/// Resolver method for <see cref="global::DeepL.ViewModels.HiddenMenu.Audio.HiddenMenuAudioViewModel"/>. Container instance, with sync only disposal.
		/// </summary>
		/// <returns>Created or reused <see cref="global::DeepL.ViewModels.HiddenMenu.Audio.HiddenMenuAudioViewModel"/> instance.</returns>
		private global::DeepL.ViewModels.HiddenMenu.Audio.HiddenMenuAudioViewModel GetContainerInstanceHiddenMenuAudioViewModel_719_0()
		{
			#region Try, Catch, Finally
			
			// Allocated before the cache check, so these exist even on the fast path, where they
			// are simply dropped.
			var localstates = new global::System.Collections.Generic.List<object>();
			var localdisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

			// Same double-checked caching as the experiment resolver, using its own field and lock
			// pair.
			if(this._containerInstanceFieldHiddenMenuAudioViewModel_1_584 != null)
				return this._containerInstanceFieldHiddenMenuAudioViewModel_1_584;
            
			// Each cached view model has its own lock, so building one does not block resolving
			// another.
			var containerInstanceLock_1_585 = this._containerInstanceLock_1_585;
			containerInstanceLock_1_585?.Wait();
            
			try
			{
            
				// check if container field has been created in mean time 
				if(this._containerInstanceFieldHiddenMenuAudioViewModel_1_584 != null)
					return this._containerInstanceFieldHiddenMenuAudioViewModel_1_584;
				// A disposed container still returns an already cached instance (checked first)
				// but refuses to build a new one.
				if (this.Disposed_1_2) {
					throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.Audio.HiddenMenuAudioViewModel\" instance anymore.");
				}

				try
				{
					#region Parameter and Required 

					global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
					// This texts view model is used twice: directly by the audio view model and
					// inside the button-info factory below.
					var local605= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceCurrentTextsViewModel_40_0();
					var local606= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceNAudioService_761_0();
					var local607= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceCultures_220_0();
					// Shares local605 with the view model rather than resolving the texts view
					// model a second time.
					var local608= /* REGULARMETHODSTATEMENT */ new global::DeepL.ViewModels.Dialogs.Display.MessageBoxButtonInfoFactory(/* REGULARMETHODSTATEMENT */ local605);
					var local609= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceDisplayMessageBox_133_0();
					// Each call builds a new audio translation for the given request and files its
					// disposal stack on the container.
					var local610= /* LAMBDAFUNC  */ new global::System.Func<global::DeepL.Models.Voice.AudioTranslation.AudioTranslationRequest, global::DeepL.Models.Voice.AudioTranslation.IAudioTranslation>((audioTranslationRequest_762_0) =>
					{
						#region Try, Catch, Finally
						
						var locallocalstates = new global::System.Collections.Generic.List<object>();
						var localdisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

						if (this.Disposed_1_2) {
							throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.AudioTranslation.IAudioTranslation\" instance anymore.");
						}

						try
						{
							#region Parameter and Required 

							global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
							// The request passed to the delegate goes first into the create
							// method, followed by the per-call stack and state list.
							var locallocal611= /* REGULARMETHODSTATEMENT */ this.CreateIAudioTranslation_799_3(audioTranslationRequest_762_0, localdisposal, locallocalstates); 
							if (this.Disposed_1_2) {
								throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Voice.AudioTranslation.IAudioTranslation\" instance anymore.");
							}
							this._disposal_1_5.Push(localdisposal);
							this.transientScopeDisposalLock_1_24.Wait();
							try {
								this.transientScopeDisposal_1_23.AddRange(locallocalstates);
							}
							finally {
								this.transientScopeDisposalLock_1_24.Release();
							}

							#endregion

							return (global::DeepL.Models.Voice.AudioTranslation.IAudioTranslation)locallocal611;
						}
						catch (global::System.Exception localException)
						{
							throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localdisposal, locallocalstates);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
						}
						
						#endregion
					} );
					// Resolved after the translation factory is created; the factory itself builds
					// nothing until called.
					var local612= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceCurrentUserFeatures_64_0();
					var local613= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
					var local614= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceLogger_34_0();
					// Constructed only after every dependency above resolved without an exception.
					var local615= /* REGULARMETHODSTATEMENT */ new global::DeepL.ViewModels.HiddenMenu.Audio.HiddenMenuAudioViewModel(/* REGULARMETHODSTATEMENT */ local605,/* REGULARMETHODSTATEMENT */ local606,/* REGULARMETHODSTATEMENT */ local607,/* REGULARMETHODSTATEMENT */ local608,/* REGULARMETHODSTATEMENT */ local609,/* REGULARMETHODSTATEMENT */ local610,local612,/* REGULARMETHODSTATEMENT */ local613,/* REGULARMETHODSTATEMENT */ local614);
					// The view model itself goes on this build's disposal stack, so it is disposed
					// along with the container's other tracked objects.
					localdisposal.Push(local615);
					// Checked after the push, so if disposal began meanwhile, the view model is
					// already in localdisposal when the exception handler receives it.
					if (this.Disposed_1_2) {
						throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.Audio.HiddenMenuAudioViewModel\" instance anymore.");
					}
					// Registers the stack, now holding the view model, before the instance is
					// cached.
					this._disposal_1_5.Push(localdisposal);
					this.transientScopeDisposalLock_1_24.Wait();
					try {
						this.transientScopeDisposal_1_23.AddRange(localstates);
					}
					finally {
						this.transientScopeDisposalLock_1_24.Release();
					}

					#endregion

					// Set last; if any earlier step threw, the field stays null and the next call
					// rebuilds.
					this._containerInstanceFieldHiddenMenuAudioViewModel_1_584 = local615;
				}
				catch (global::System.Exception localException)
				{
					// Any failure during the build hands the partial disposal stack and states to
					// the handler and throws its result.
					throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localdisposal, localstates);
				}
				finally
				{
					global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
					global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				// Always released, including when the cache check inside the try returned early.
				containerInstanceLock_1_585?.Release();
			}
            
			// After the first successful build the lock is no longer needed, because the fast path
			// at the top returns the field.
			this._containerInstanceLock_1_585 = null;
            
			return this._containerInstanceFieldHiddenMenuAudioViewModel_1_584!; // can't be null at this point
		}
		#endregion
		/// <summary>
		/// Resolver method for <see cref="global::DeepL.ViewModels.HiddenMenu.BrExt.HiddenMenuBrExtViewModel"/>. Container instance, with sync only disposal.
		/// </summary>
		/// <returns>Created or reused <see cref="global::DeepL.ViewModels.HiddenMenu.BrExt.HiddenMenuBrExtViewModel"/> instance.</returns>
		private global::DeepL.ViewModels.HiddenMenu.BrExt.HiddenMenuBrExtViewModel GetContainerInstanceHiddenMenuBrExtViewModel_720_0()
		{
			#region Try, Catch, Finally
			
			// Same per-build bookkeeping as the other resolvers.
			var localstates = new global::System.Collections.Generic.List<object>();
			var localdisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

			// Fast path for the cached browser-extension view model.
			if(this._containerInstanceFieldHiddenMenuBrExtViewModel_1_586 != null)
				return this._containerInstanceFieldHiddenMenuBrExtViewModel_1_586;
            
			// Local copy keeps Wait and Release on the same lock object even after the field is
			// nulled.
			var containerInstanceLock_1_587 = this._containerInstanceLock_1_587;
			containerInstanceLock_1_587?.Wait();
            
			try
			{
            
				// check if container field has been created in mean time 
				if(this._containerInstanceFieldHiddenMenuBrExtViewModel_1_586 != null)
					return this._containerInstanceFieldHiddenMenuBrExtViewModel_1_586;
				// Refuses to build on a disposed container, while still allowing the cached
				// instance to be returned above.
				if (this.Disposed_1_2) {
					throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.BrExt.HiddenMenuBrExtViewModel\" instance anymore.");
				}

				try
				{
					#region Parameter and Required 

					global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
					// Shared container instances: the event aggregator and dispatcher owner are
					// the same objects other consumers receive.
					var local616= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceEventAggregator_61_0();
					var local617= /* REGULARMETHODSTATEMENT */ this.GetContainerInstanceDispatcherSchedulerOwner_49_0();
					// Each call with a string builds a new received-message view model through the
					// same disposal-checked pattern.
					var local618= /* LAMBDAFUNC  */ new global::System.Func<string, global::DeepL.ViewModels.HiddenMenu.BrExt.IReceivedMessageViewModel>((string_763_0) =>
					{
						#region Try, Catch, Finally
						
						var locallocalstates = new global::System.Collections.Generic.List<object>();
						var localdisposal = new global::System.Collections.Concurrent.ConcurrentStack<object>();

						if (this.Disposed_1_2) {
							throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.BrExt.IReceivedMessageViewModel\" instance anymore.");
						}

						try
						{
							#region Parameter and Required 

							global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
							// The string argument is forwarded as the first parameter of the
							// create method.
							var locallocal619= /* REGULARMETHODSTATEMENT */ this.CreateIReceivedMessageViewModel_800_3(string_763_0, localdisposal, locallocalstates); 
							if (this.Disposed_1_2) {
								throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.BrExt.IReceivedMessageViewModel\" instance anymore.");
							}
							this._disposal_1_5.Push(localdisposal);
							this.transientScopeDisposalLock_1_24.Wait();
							try {
								this.transientScopeDisposal_1_23.AddRange(locallocalstates);
							}
							finally {
								this.transientScopeDisposalLock_1_24.Release();
							}

							#endregion

							return (global::DeepL.ViewModels.HiddenMenu.BrExt.IReceivedMessageViewModel)locallocal619;
						}
						catch (global::System.Exception localException)
						{
							throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localdisposal, locallocalstates);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
						}
						
						#endregion
					} );
					// The native messaging communication is read from a container field rather
					// than resolved, so the view model gets whatever object that field holds when
					// this runs.
					var local620= /* REGULARMETHODSTATEMENT */ new global::DeepL.ViewModels.HiddenMenu.BrExt.HiddenMenuBrExtViewModel(/* REGULARMETHODSTATEMENT */ local616,this._initializedNativeMessagingCommunication_1_19,/* REGULARMETHODSTATEMENT */ local617,local618);
					// Tracked for disposal with this build's stack, as in the audio resolver.
					localdisposal.Push(local620);
					// Disposal started during the build routes the view model, already on
					// localdisposal, into the exception handler.
					if (this.Disposed_1_2) {
						throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.BrExt.HiddenMenuBrExtViewModel\" instance anymore.");
					}
					// The stack becomes one entry on the container's disposal stack before the
					// instance is cached.
					this._disposal_1_5.Push(localdisposal);
					this.transientScopeDisposalLock_1_24.Wait();
					try {
						this.transientScopeDisposal_1_23.AddRange(localstates);
					}
					finally {
						this.transientScopeDisposalLock_1_24.Release();
					}

					#endregion

					// Cached only after every step above succeeded.
					this._containerInstanceFieldHiddenMenuBrExtViewModel_1_586 = local620;
				}
				catch (global::System.Exception localException)
				{
					// On failure nothing is cached, and the partly built objects go to the
					// exception handler.
					throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, localException, localdisposal, localstates);
				}
				finally
				{
					global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
					global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				// Released in a finally so a failed build lets the next waiter retry.
				containerInstanceLock_1_587?.Release();
			}
            
			// Runs only on the success path; later callers that read the null lock skip waiting.
			this._containerInstanceLock_1_587 = null;
            
			return this._containerInstanceFieldHiddenMenuBrExtViewModel_1_586!; // can't be null at this point
		}
		#endregion
	}
}
