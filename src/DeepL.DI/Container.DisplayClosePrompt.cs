/*
 * Builds six services that the container creates once and then returns from a field on every later
 * call. Each getter first checks its field, then waits on its own lock object and checks again. It
 * refuses to build after disposal, constructs the instance from other getters of the same
 * container, records its disposal bookkeeping, stores the instance, and then clears the lock
 * field. A shared resolution counter is raised at the start of every build and lowered in a
 * finally, and the disposal helper is called after each decrement. The close-prompt service is
 * instead given three delegates that create a fresh view model, view and closing handler on every
 * call, each with the same checks and bookkeeping.
 */
#nullable enable
namespace DeepL.DI
{
	internal sealed partial class Container
	{
		/// <summary>
		/// Returns this container's one DisplayClosePrompt, creating it on the first call. The
		/// object receives three factory delegates rather than built parts, so the view model, view
		/// and closing handler are created only when it invokes them, and each invocation makes new
		/// ones.
		/// </summary>
		private global::DeepL.Views.B2B.BlockUsage.DisplayClosePrompt GetContainerInstanceDisplayClosePrompt_317_0()
		{
			// These two collections track what this build creates. The list's contents are
			// appended to transientScopeDisposal_1_23 on success, the stack is pushed whole onto
			// _disposal_1_5, and both go to the dispose helper on failure.
			global::System.Collections.Generic.List<object> transientOwnedInstances_318_0 = new global::System.Collections.Generic.List<object>();
			global::System.Collections.Concurrent.ConcurrentStack<object> transientScopeInstances_318_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
			// Once the field is set it is returned without touching the lock, so after the first
			// creation a call costs only one null check.
			if (_containerInstanceFieldDisplayClosePrompt_1_336 is not null) return _containerInstanceFieldDisplayClosePrompt_1_336;
			// The lock field is copied to a local because the creating caller sets the field to
			// null. A thread that read it earlier still waits on and releases the same object.
			var containerInstanceLock_1_337 = _containerInstanceLock_1_337;
			// The null-conditional call lets a caller that reads the already cleared field skip
			// waiting entirely.
			containerInstanceLock_1_337?.Wait();
			try
			{
				// This second check runs under the lock, so a caller that waited while another
				// created the instance returns that one instead of building a second.
				if (_containerInstanceFieldDisplayClosePrompt_1_336 is not null) return _containerInstanceFieldDisplayClosePrompt_1_336;
				// Disposal is checked under the lock before any work, so no new instance is built
				// once the container is disposed. This throw happens before the counter is raised,
				// so no decrement is owed for it.
				if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.B2B.BlockUsage.DisplayClosePrompt"" instance anymore.");
				try
				{
					// The counter is raised inside the try so that the finally always lowers it,
					// even when construction throws.
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					// Each call of this first factory builds a new ClosePromptViewModel with its
					// own collections. The delegate captures this container, so it can run long
					// after the prompt is cached.
					global::System.Func<global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel> factoryFunc_319_1 = () =>
					{
						// These collections are fresh per call, so each view model's objects are
						// tracked apart from the prompt's own build.
						global::System.Collections.Generic.List<object> transientOwnedInstances_337_1 = new global::System.Collections.Generic.List<object>();
						global::System.Collections.Concurrent.ConcurrentStack<object> transientScopeInstances_337_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
						// Disposal is checked when the delegate runs, not when it was created,
						// because the container may have been disposed after DisplayClosePrompt
						// received the delegate.
						if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel"" instance anymore.");
						try
						{
							global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
							// Both collections are passed so that CreateClosePromptViewModel_467_2
							// can record what it creates for later disposal.
							global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel returnValue_337_1 = CreateClosePromptViewModel_467_2(transientScopeInstances_337_1, transientOwnedInstances_337_1);
							// If disposal began during the build, this throw goes to the catch
							// below, which hands this call's collections to the dispose helper,
							// and the new view model is not returned.
							if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel"" instance anymore.");
							// The whole stack is pushed as one entry, so this call's scope
							// instances stay reachable through _disposal_1_5.
							_disposal_1_5.Push(transientScopeInstances_337_1);
							// transientScopeDisposal_1_23 is shared by every build, so it is
							// appended to only while transientScopeDisposalLock_1_24 is held, with
							// the release in a finally.
							transientScopeDisposalLock_1_24.Wait();
							try
							{
								transientScopeDisposal_1_23.AddRange(transientOwnedInstances_337_1);
							}
							finally
							{
								transientScopeDisposalLock_1_24.Release();
							}
							return returnValue_337_1;
						}
						catch (global::System.Exception ex)
						{
							// The helper receives the exception and this call's collections and
							// returns the exception that is thrown, so the caller sees the failure
							// only after the partly built objects have been handed over.
							throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, transientScopeInstances_337_1, transientOwnedInstances_337_1);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
							// The helper is called after every decrement with the disposed flag,
							// the counter and releaseDisposeAsync_1_22, so it sees the count
							// already lowered by this call.
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
						}
					};
					// The second factory needs a view model from its caller, for example the
					// result of the first delegate, and builds a new ClosePromptView around it. It
					// does not create the view model itself.
					global::System.Func<global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel, global::DeepL.Views.B2B.BlockUsage.ClosePromptView> factoryFunc_319_2 = (global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel closePromptViewModel_416_0) =>
					{
						global::System.Collections.Generic.List<object> transientOwnedInstances_338_2 = new global::System.Collections.Generic.List<object>();
						global::System.Collections.Concurrent.ConcurrentStack<object> transientScopeInstances_338_2 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
						if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.B2B.BlockUsage.ClosePromptView"" instance anymore.");
						try
						{
							global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
							// The supplied view model is passed first, ahead of the two tracking
							// collections.
							global::DeepL.Views.B2B.BlockUsage.ClosePromptView returnValue_338_2 = CreateClosePromptView_468_3(closePromptViewModel_416_0, transientScopeInstances_338_2, transientOwnedInstances_338_2);
							if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.B2B.BlockUsage.ClosePromptView"" instance anymore.");
							// As in the first factory, the scope stack is pushed and owned
							// instances are recorded before the view is returned, so nothing
							// created here escapes the bookkeeping.
							_disposal_1_5.Push(transientScopeInstances_338_2);
							transientScopeDisposalLock_1_24.Wait();
							try
							{
								transientScopeDisposal_1_23.AddRange(transientOwnedInstances_338_2);
							}
							finally
							{
								transientScopeDisposalLock_1_24.Release();
							}
							return returnValue_338_2;
						}
						catch (global::System.Exception ex)
						{
							throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, transientScopeInstances_338_2, transientOwnedInstances_338_2);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
						}
					};
					// The third factory receives the view and then the view model, but passes them
					// to CreateDialogClosingHandler_469_4 in the reverse order, view model then
					// view. Keep both orders in step when either signature changes.
					global::System.Func<global::DeepL.Views.B2B.BlockUsage.ClosePromptView, global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel, global::DeepL.Views.B2B.BlockUsage.DialogClosingHandler> factoryFunc_319_3 = (global::DeepL.Views.B2B.BlockUsage.ClosePromptView closePromptView_417_0, global::DeepL.ViewModels.B2B.BlockUsage.ClosePromptViewModel closePromptViewModel_417_1) =>
					{
						global::System.Collections.Generic.List<object> transientOwnedInstances_339_3 = new global::System.Collections.Generic.List<object>();
						global::System.Collections.Concurrent.ConcurrentStack<object> transientScopeInstances_339_3 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
						if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.B2B.BlockUsage.DialogClosingHandler"" instance anymore.");
						try
						{
							global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
							// The closing handler gets the same view model and view objects that
							// the caller passed in, not new ones.
							global::DeepL.Views.B2B.BlockUsage.DialogClosingHandler returnValue_339_3 = CreateDialogClosingHandler_469_4(closePromptViewModel_417_1, closePromptView_417_0, transientScopeInstances_339_3, transientOwnedInstances_339_3);
							if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.B2B.BlockUsage.DialogClosingHandler"" instance anymore.");
							_disposal_1_5.Push(transientScopeInstances_339_3);
							transientScopeDisposalLock_1_24.Wait();
							try
							{
								transientScopeDisposal_1_23.AddRange(transientOwnedInstances_339_3);
							}
							finally
							{
								transientScopeDisposalLock_1_24.Release();
							}
							return returnValue_339_3;
						}
						catch (global::System.Exception ex)
						{
							// A failure in the handler's constructor reaches the caller as the
							// helper's returned exception, after this call's collections have been
							// handed over.
							throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, transientScopeInstances_339_3, transientOwnedInstances_339_3);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
						}
					};
					// The three delegates are only handed over here, and none of them runs during
					// this construction, so building the prompt creates no view model, view or
					// handler.
					global::DeepL.Views.B2B.BlockUsage.DisplayClosePrompt instance_319_0 = new global::DeepL.Views.B2B.BlockUsage.DisplayClosePrompt(factoryFunc_319_1, factoryFunc_319_2, factoryFunc_319_3);
					// Checked after construction so that an instance built while the container was
					// being disposed is never stored. The catch then passes this method's
					// collections to the dispose helper.
					if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.B2B.BlockUsage.DisplayClosePrompt"" instance anymore.");
					// The outer build's bookkeeping happens before the field is assigned, so a
					// stored instance always has its collections registered.
					_disposal_1_5.Push(transientScopeInstances_318_0);
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(transientOwnedInstances_318_0);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}

					// The field is assigned only on the success path. If anything above throws, it
					// stays null and the next call tries again.
					_containerInstanceFieldDisplayClosePrompt_1_336 = instance_319_0;
				}
				catch (global::System.Exception ex)
				{
					// On failure nothing is stored and the lock field is left as it is, so later
					// callers still synchronize on it while retrying.
					throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, transientScopeInstances_318_0, transientOwnedInstances_318_0);
				}
				finally
				{
					// This runs on success and on every exception thrown after the increment,
					// keeping increments and decrements paired one to one.
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				// The lock is released in a finally, which covers the early return above and every
				// exception, so a failed build never leaves it held.
				containerInstanceLock_1_337?.Release();
			}

			// The lock field is cleared only after the instance was stored. A caller that passed
			// the first check just before the store but reads the lock after this line skips
			// waiting, and its second check still returns the stored instance.
			_containerInstanceLock_1_337 = null;
			return _containerInstanceFieldDisplayClosePrompt_1_336;
		}

		/// <summary>
		/// Returns the single DocTransConfigurationHandling, built on the first call from the
		/// container's options repository.
		/// </summary>
		private global::DeepL.Persistence.Option.Handling.DocTransConfigurationHandling GetContainerInstanceDocTransConfigurationHandling_321_0()
		{
			global::System.Collections.Generic.List<object> transientOwnedInstances_322_0 = new global::System.Collections.Generic.List<object>();
			global::System.Collections.Concurrent.ConcurrentStack<object> transientScopeInstances_322_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
			if (_containerInstanceFieldDocTransConfigurationHandling_1_338 is not null) return _containerInstanceFieldDocTransConfigurationHandling_1_338;
			var containerInstanceLock_1_339 = _containerInstanceLock_1_339;
			containerInstanceLock_1_339?.Wait();
			try
			{
				// A caller that returns here exits before the lock field is cleared, and leaves
				// that step to the caller that created the instance.
				if (_containerInstanceFieldDocTransConfigurationHandling_1_338 is not null) return _containerInstanceFieldDocTransConfigurationHandling_1_338;
				if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Persistence.Option.Handling.DocTransConfigurationHandling"" instance anymore.");
				try
				{
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					// GetContainerInstanceOptionsRepository_107_0 runs while this method's lock is
					// held and may first build the repository under its own lock. Each service has
					// a separate lock object, so this nesting waits on a different lock.
					global::DeepL.Persistence.Option.Handling.DocTransConfigurationHandling instance_323_0 = new global::DeepL.Persistence.Option.Handling.DocTransConfigurationHandling(GetContainerInstanceOptionsRepository_107_0());
					if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Persistence.Option.Handling.DocTransConfigurationHandling"" instance anymore.");
					_disposal_1_5.Push(transientScopeInstances_322_0);
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(transientOwnedInstances_322_0);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}

					// The field is stored only after the disposal check and the bookkeeping above
					// have both succeeded.
					_containerInstanceFieldDocTransConfigurationHandling_1_338 = instance_323_0;
				}
				catch (global::System.Exception ex)
				{
					throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, transientScopeInstances_322_0, transientOwnedInstances_322_0);
				}
				finally
				{
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_339?.Release();
			}

			// Only the caller that passed both checks without an exception reaches this line.
			_containerInstanceLock_1_339 = null;
			return _containerInstanceFieldDocTransConfigurationHandling_1_338;
		}

		/// <summary>
		/// Returns the single SupportedOcrLanguages, built on the first call from
		/// GetContainerInstanceTesseractUtils_422_0 and the logger.
		/// </summary>
		private global::DeepL.Views.Ocr.SupportedOcrLanguages GetContainerInstanceSupportedOcrLanguages_330_0()
		{
			global::System.Collections.Generic.List<object> transientOwnedInstances_331_0 = new global::System.Collections.Generic.List<object>();
			global::System.Collections.Concurrent.ConcurrentStack<object> transientScopeInstances_331_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
			if (_containerInstanceFieldSupportedOcrLanguages_1_340 is not null) return _containerInstanceFieldSupportedOcrLanguages_1_340;
			var containerInstanceLock_1_341 = _containerInstanceLock_1_341;
			containerInstanceLock_1_341?.Wait();
			try
			{
				if (_containerInstanceFieldSupportedOcrLanguages_1_340 is not null) return _containerInstanceFieldSupportedOcrLanguages_1_340;
				if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Ocr.SupportedOcrLanguages"" instance anymore.");
				try
				{
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					// Arguments are evaluated left to right, so the first getter runs before the
					// logger's. If either getter throws, control lands in the catch below and
					// nothing is stored.
					global::DeepL.Views.Ocr.SupportedOcrLanguages instance_332_0 = new global::DeepL.Views.Ocr.SupportedOcrLanguages(GetContainerInstanceTesseractUtils_422_0(), GetContainerInstanceLogger_34_0());
					if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Ocr.SupportedOcrLanguages"" instance anymore.");
					_disposal_1_5.Push(transientScopeInstances_331_0);
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(transientOwnedInstances_331_0);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}

					// Later calls return this stored instance from the first check without waiting
					// on the lock.
					_containerInstanceFieldSupportedOcrLanguages_1_340 = instance_332_0;
				}
				catch (global::System.Exception ex)
				{
					throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, transientScopeInstances_331_0, transientOwnedInstances_331_0);
				}
				finally
				{
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_341?.Release();
			}

			_containerInstanceLock_1_341 = null;
			return _containerInstanceFieldSupportedOcrLanguages_1_340;
		}

		/// <summary>
		/// Returns the single ShortcutKeyLocalization, built from the shortcut preferences, the
		/// shortcut status changer and the current texts view model.
		/// </summary>
		private global::DeepL.ViewModels.Localization.ShortcutKeyLocalization GetContainerInstanceShortcutKeyLocalization_331_0()
		{
			global::System.Collections.Generic.List<object> transientOwnedInstances_332_0 = new global::System.Collections.Generic.List<object>();
			global::System.Collections.Concurrent.ConcurrentStack<object> transientScopeInstances_332_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
			if (_containerInstanceFieldShortcutKeyLocalization_1_342 is not null) return _containerInstanceFieldShortcutKeyLocalization_1_342;
			var containerInstanceLock_1_343 = _containerInstanceLock_1_343;
			containerInstanceLock_1_343?.Wait();
			try
			{
				if (_containerInstanceFieldShortcutKeyLocalization_1_342 is not null) return _containerInstanceFieldShortcutKeyLocalization_1_342;
				if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Localization.ShortcutKeyLocalization"" instance anymore.");
				try
				{
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					// The three getters run in argument order before the constructor, each under
					// its own lock while this method's lock is still held.
					global::DeepL.ViewModels.Localization.ShortcutKeyLocalization instance_335_0 = new global::DeepL.ViewModels.Localization.ShortcutKeyLocalization(GetContainerInstanceShortcutPreferencesHandling_65_0(), GetContainerInstanceShortcutStatusChanger_128_0(), GetContainerInstanceCurrentTextsViewModel_40_0());
					if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.ViewModels.Localization.ShortcutKeyLocalization"" instance anymore.");
					_disposal_1_5.Push(transientScopeInstances_332_0);
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(transientOwnedInstances_332_0);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}

					// The field is set before the lock field is cleared further down, so no caller
					// can find both of them null before the instance exists.
					_containerInstanceFieldShortcutKeyLocalization_1_342 = instance_335_0;
				}
				catch (global::System.Exception ex)
				{
					throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, transientScopeInstances_332_0, transientOwnedInstances_332_0);
				}
				finally
				{
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_343?.Release();
			}

			_containerInstanceLock_1_343 = null;
			return _containerInstanceFieldShortcutKeyLocalization_1_342;
		}

		/// <summary>
		/// Returns the single WindowsClipboardWrapper, which is given the result of the same logger
		/// getter that SupportedOcrLanguages uses.
		/// </summary>
		private global::DeepL.Views.Clipboard.WindowsClipboardWrapper GetContainerInstanceWindowsClipboardWrapper_339_0()
		{
			global::System.Collections.Generic.List<object> transientOwnedInstances_340_0 = new global::System.Collections.Generic.List<object>();
			global::System.Collections.Concurrent.ConcurrentStack<object> transientScopeInstances_340_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
			if (_containerInstanceFieldWindowsClipboardWrapper_1_344 is not null) return _containerInstanceFieldWindowsClipboardWrapper_1_344;
			var containerInstanceLock_1_345 = _containerInstanceLock_1_345;
			containerInstanceLock_1_345?.Wait();
			try
			{
				if (_containerInstanceFieldWindowsClipboardWrapper_1_344 is not null) return _containerInstanceFieldWindowsClipboardWrapper_1_344;
				if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Clipboard.WindowsClipboardWrapper"" instance anymore.");
				try
				{
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					// If the logger getter throws, the catch below passes this method's
					// collections to the dispose helper, and the field stays null for a retry.
					global::DeepL.Views.Clipboard.WindowsClipboardWrapper instance_341_0 = new global::DeepL.Views.Clipboard.WindowsClipboardWrapper(GetContainerInstanceLogger_34_0());
					if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Views.Clipboard.WindowsClipboardWrapper"" instance anymore.");
					_disposal_1_5.Push(transientScopeInstances_340_0);
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(transientOwnedInstances_340_0);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}

					_containerInstanceFieldWindowsClipboardWrapper_1_344 = instance_341_0;
				}
				catch (global::System.Exception ex)
				{
					throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, transientScopeInstances_340_0, transientOwnedInstances_340_0);
				}
				finally
				{
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_345?.Release();
			}

			_containerInstanceLock_1_345 = null;
			return _containerInstanceFieldWindowsClipboardWrapper_1_344;
		}

		/// <summary>
		/// Returns the single OnboardingWizardConfigurationHandling, built from the app
		/// configuration and the app configuration registry.
		/// </summary>
		private global::DeepL.Models.OnboardingWizard.OnboardingWizardConfigurationHandling GetContainerInstanceOnboardingWizardConfigurationHandling_340_0()
		{
			global::System.Collections.Generic.List<object> transientOwnedInstances_341_0 = new global::System.Collections.Generic.List<object>();
			global::System.Collections.Concurrent.ConcurrentStack<object> transientScopeInstances_341_0 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
			if (_containerInstanceFieldOnboardingWizardConfigurationHandling_1_346 is not null) return _containerInstanceFieldOnboardingWizardConfigurationHandling_1_346;
			var containerInstanceLock_1_347 = _containerInstanceLock_1_347;
			containerInstanceLock_1_347?.Wait();
			try
			{
				if (_containerInstanceFieldOnboardingWizardConfigurationHandling_1_346 is not null) return _containerInstanceFieldOnboardingWizardConfigurationHandling_1_346;
				if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.OnboardingWizard.OnboardingWizardConfigurationHandling"" instance anymore.");
				try
				{
					global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
					// The configuration is fetched before the registry because of argument order,
					// and both come from their own getters.
					global::DeepL.Models.OnboardingWizard.OnboardingWizardConfigurationHandling instance_342_0 = new global::DeepL.Models.OnboardingWizard.OnboardingWizardConfigurationHandling(GetContainerInstanceAppConfiguration_29_0(), GetContainerInstanceAppConfigurationRegistry_30_0());
					if (Disposed_1_2) throw new global::System.ObjectDisposedException(@"global::DeepL.DI.Container", @"[DIE] This scope ""global::DeepL.DI.Container"" is already disposed, so it can't create a ""global::DeepL.Models.OnboardingWizard.OnboardingWizardConfigurationHandling"" instance anymore.");
					_disposal_1_5.Push(transientScopeInstances_341_0);
					transientScopeDisposalLock_1_24.Wait();
					try
					{
						transientScopeDisposal_1_23.AddRange(transientOwnedInstances_341_0);
					}
					finally
					{
						transientScopeDisposalLock_1_24.Release();
					}

					// Assigned last inside the try, so a throw from the disposal check or the
					// bookkeeping leaves the field null.
					_containerInstanceFieldOnboardingWizardConfigurationHandling_1_346 = instance_342_0;
				}
				catch (global::System.Exception ex)
				{
					throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, ex, transientScopeInstances_341_0, transientOwnedInstances_341_0);
				}
				finally
				{
					global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
					global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
				}
			}
			finally
			{
				containerInstanceLock_1_347?.Release();
			}

			// After this line, later callers that pass the first check find the lock field null
			// and skip waiting.
			_containerInstanceLock_1_347 = null;
			return _containerInstanceFieldOnboardingWizardConfigurationHandling_1_346;
		}
	}
}
