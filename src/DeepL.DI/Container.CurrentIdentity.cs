/*
 * Lazily builds seven container-wide single instances with one double-checked pattern: a lock-free
 * read of a cache field, then a per-instance lock, a second read, a disposal check, construction
 * from other cached getters, and registration of the per-call disposal stack and transient list
 * with the container. Every construction raises a shared resolution counter. In finally it lowers
 * the counter and passes the counter and the disposed flag to a release helper, so resolution and
 * disposal meet through that shared state. Once an instance is stored, its lock field is cleared,
 * so later callers never lock. Two of the instances receive factory delegates that build a fresh
 * object on every call, under the same disposal rules.
 */
#nullable enable

#pragma warning disable 1998

using global::System;
using global::System.Collections;
using global::System.Collections.Concurrent;
using global::System.Collections.Generic;
using global::System.Text;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::MrMeeseeks.DIE;
using global::DeepL.Utilities.Logging;
using global::DeepL.Models.Cryptography;
using global::DeepL.Models.Oidc;
using global::DeepL.Views.Oidc;
using global::DeepL.Models.ABExperimentation;
using global::DeepL.Models.FeatureGates;
using global::DeepL.Views.Browser.Initialization;
using global::DeepL.ViewModels.Localization;
using global::DeepL.Utilities.Performance;
using global::DeepL.Utilities;
using global::DeepL.ViewModels.B2B.BlockUsage;
using global::DeepL.ViewModels.MainWindow;
using global::DeepL.Views.SleepMode;
using global::DeepL.ViewModels;
using global::DeepL.ViewModels.Notifications;
using global::DeepL.Utilities.BrExt;
using global::DeepL.Utilities.Program;
using global::DeepL.ViewModels.B2B;
using global::DeepL.Models.NativeMessaging;
using global::DeepL.Utilities.Shell;
using global::System.Collections.Immutable;
using global::DeepL.Utilities.Environment;
using global::DeepL.Views;
using global::DeepL.Utilities.FileSystem;
using global::DeepL.ViewModels.App;
using global::DeepL.ViewModels.Oidc;
using global::DeepL.Rpc.Oidc;
using global::DeepL.Views.Browser;
using global::ZeroInstall.Client;
using global::DeepL.Views.Installer;
using global::DeepL.ViewModels.Proxy;
using global::DeepL.ViewModels.Installer;
using global::DeepL.Models.Proxy;
using global::DeepL.Rpc.Statistics;
using global::DeepL.Models.Statistics;
using Type = global::System.Type;
using WeakReference = global::System.WeakReference;

#nullable restore
namespace @DeepL.DI
{
	#nullable enable
	/// <summary>
	/// Implements DIE container "global::DeepL.DI.Container".
	/// </summary>
		internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, global::DeepL.DI.Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
		{
			#nullable enable
			/// <summary>
			/// Returns the one CurrentIdentity for the whole container, built on first use from the
			/// date source, OIDC service, logger and current user, each fetched through its own
			/// cached getter. Every later caller, on any thread, gets that same object.
			/// </summary>
			private global::DeepL.Models.Oidc.CurrentIdentity GetContainerInstanceCurrentIdentity_76_0()
			{

				// Nothing in this method adds to this list, but it is still merged into the shared
				// transient list on success and passed to the failure handler on error, so every
				// resolution follows the same steps.
				global::System.Collections.Generic.List<object> localTransient = new();
				// Per-call stack of objects to dispose. On success the whole stack is handed to
				// the container. On failure the catch passes it to the dispose helper, so anything
				// pushed before the error is not left behind.
				global::System.Collections.Concurrent.ConcurrentStack<object> localDispose = new();

				// Lock-free fast path: the cache field is only ever assigned a newly built
				// instance in this file, so a non-null read can be returned without waiting.
				if (_containerInstanceFieldCurrentIdentity_1_118 is not null)
				{
					return _containerInstanceFieldCurrentIdentity_1_118;
				}

				// Copied into a local because the field is cleared after the first build. The copy
				// keeps Wait and Release paired on the same object even if another thread nulls
				// the field in between. A null copy means the instance already exists and no
				// locking is needed.
				var containerInstanceLock_1_119 = _containerInstanceLock_1_119;
				containerInstanceLock_1_119?.Wait();

				try
				{
					// Second check under the lock. A thread that waited while another thread built
					// the instance returns that instance instead of building a second one.
					if (_containerInstanceFieldCurrentIdentity_1_118 is not null)
					{
						return _containerInstanceFieldCurrentIdentity_1_118;
					}

					// Refuses to build once the container is disposed, before any dependency
					// getter runs.
					if (Disposed_1_2) {
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.CurrentIdentity\" instance anymore.");
					}

					try
					{
						// Marks this resolution as in flight. The finally block decrements it on
						// every exit path, so the counter ends where it started.
						global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
						var local = new global::DeepL.Models.Oidc.CurrentIdentity(GetContainerInstanceDateTimeOffsetSource_114_0()/* DeepL.Utilities.IDateTimeOffsetSource <- DeepL.Utilities.DateTimeOffsetSource [global::DeepL.DI.Container] */, GetContainerInstanceOidcService_109_0()/* DeepL.Models.Oidc.IOidcService <- DeepL.Rpc.Oidc.OidcService [global::DeepL.DI.Container] */, GetContainerInstanceLogger_34_0()/* DeepL.Utilities.Logging.ILogger <- DeepL.Utilities.Logging.Logger [global::DeepL.DI.Container] */, GetContainerInstanceCurrentUser_44_0()/* DeepL.Models.Oidc.Api.ICurrentUser <- DeepL.Models.Oidc.CurrentUser [global::DeepL.DI.Container] */); // DeepL.Models.Oidc.CurrentIdentity [global::DeepL.DI.Container] Container [scope]
						// Pushed before the second disposal check, so that if that check throws,
						// the catch still holds the new identity and can dispose it with the rest
						// of the stack.
						localDispose.Push(local);

						// Disposal may have started while the four dependencies were being
						// resolved. Throwing here keeps an instance built during disposal out of
						// the cache field.
						if (Disposed_1_2) {
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.CurrentIdentity\" instance anymore.");
						}

						// From here the identity's lifetime belongs to the container's disposal
						// list, not to this method.
						_disposal_1_5.Push(localDispose);

						// The shared transient list has its own lock, separate from the
						// per-instance lock, because every resolution in the container appends to
						// it, possibly from several threads at once.
						transientScopeDisposalLock_1_24.Wait();
						try {
							transientScopeDisposal_1_23.AddRange(localTransient);
						} finally {
							transientScopeDisposalLock_1_24.Release();
						}

						// Published only after registration succeeds, so a non-null field always
						// means the instance is already tracked for disposal.
						_containerInstanceFieldCurrentIdentity_1_118 = local;
					}
					catch (global::System.Exception __localException)
					{
						// Rethrow if no recovery is possible - and create an aggregate exception if recovery throws exceptions itself:
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] DisposeExceptionHandlingSyncOnly (sync-only context) */(this, __localException, localDispose, localTransient);
					} finally {
						// Runs on success and on failure. The disposed flag and the counter are
						// passed by reference, so the release helper reads their values as they
						// stand after this resolution has left.
						Interlocked.Decrement(ref resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] ReleaseDisposeAsync */(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
					}
				}
				finally
				{
					// Releases through the local copy, matching the Wait above. Both calls are
					// skipped when the copy was null.
					containerInstanceLock_1_119?.Release();
				}

				// Reached only after a successful build; the early returns inside the try and the
				// rethrow both skip it. Clearing the lock field sends every later call through the
				// fast path or past a null lock.
				_containerInstanceLock_1_119 = null;
				// Returns the cached field, which now holds the instance built above.
				return _containerInstanceFieldCurrentIdentity_1_118;
			}
			#nullable restore

			#nullable enable
			/// <summary>
			/// Builds the single OIDC login display from the main scheduler owner, a view-model
			/// factory and the main-window display manager. The display itself is never pushed onto
			/// the outer disposal stack, so an empty stack is what gets registered for it.
			/// </summary>
			private global::DeepL.Views.Oidc.DisplayOidcLogin GetContainerInstanceDisplayOidcLogin_77_0()
			{

				// Unlike the lists inside the factory delegate below, these stay empty for this
				// method. They are still registered and still passed to the failure handler.
				global::System.Collections.Generic.List<object> localTransient = new();
				global::System.Collections.Concurrent.ConcurrentStack<object> localDispose = new();

				// Same lock-free fast path as the identity getter, guarded by this display's own
				// cache field.
				if (_containerInstanceFieldDisplayOidcLogin_1_120 is not null)
				{
					return _containerInstanceFieldDisplayOidcLogin_1_120;
				}

				// Each cached type has its own lock field. Building the display while another
				// getter holds its lock does not block here, and this lock does not block them.
				var containerInstanceLock_1_121 = _containerInstanceLock_1_121;
				containerInstanceLock_1_121?.Wait();

				try
				{
					if (_containerInstanceFieldDisplayOidcLogin_1_120 is not null)
					{
						return _containerInstanceFieldDisplayOidcLogin_1_120;
					}

					// Rejects a build after disposal, before the scheduler owner or window manager
					// getters run.
					if (Disposed_1_2) {
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.DisplayOidcLogin\" instance anymore.");
					}

					try
					{
						global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
						// The delegate is created once and stored inside the display, but each
						// invocation resolves a brand-new view model. The container never caches
						// that view model, so two calls give two instances.
						var local = new global::DeepL.Views.Oidc.DisplayOidcLogin(GetContainerInstanceDispatcherSchedulerOwner_49_0()/* DeepL.Utilities.Scheduling.IHaveMainScheduler <- DeepL.Views.Scheduling.DispatcherSchedulerOwner [global::DeepL.DI.Container] */, new global::System.Func<global::DeepL.ViewModels.Oidc.IOidcViewModel>(() => // start of Func scope
							{
								// global::DeepL.ViewModels.Oidc.IOidcViewModel <- global::DeepL.ViewModels.Oidc.IOidcViewModel [global::DeepL.DI.Container]

								global::System.Collections.Generic.List<object> localTransient = new();
								// These lists shadow the outer ones, so each view model's
								// disposables and transients are tracked per invocation and never
								// mixed into the display's own registration.
								global::System.Collections.Concurrent.ConcurrentStack<object> localDispose = new();

							// Checked on every invocation, so calling the stored factory after the
							// container is disposed throws ObjectDisposedException even though the
							// display already exists. The check sits outside the try, so it throws
							// before the counter is touched.
							if (Disposed_1_2) {
								throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.IOidcViewModel\" instance anymore.");
							}

								try
								{
									// Each factory call counts as its own resolution, independent
									// of the outer build that created the display.
									global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
									// The creation helper receives both per-call lists and may add
									// disposables and transients to them. What it adds is then
									// handed to the container below or, on error, cleaned up by
									// the catch.
									var local = CreateIOidcViewModel_185_2(localDispose, localTransient); // global::DeepL.ViewModels.Oidc.IOidcViewModel
										// Catches disposal that began while the view model was
										// being built, so a view model created during disposal is
										// cleaned up rather than returned.
										if (Disposed_1_2) {
									throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Oidc.IOidcViewModel\" instance anymore.");
							}

									// Every invocation pushes its own stack. Calling the factory
									// repeatedly therefore adds one entry per view model to the
									// container's disposal list.
									_disposal_1_5.Push(localDispose);

									// Same shared transient lock as the outer builds, so factory
									// calls from any thread append one at a time.
									transientScopeDisposalLock_1_24.Wait();
									try {
										transientScopeDisposal_1_23.AddRange(localTransient);
									} finally {
										transientScopeDisposalLock_1_24.Release();
									}

									// The return is inside the try, so the finally below still
									// decrements the counter before the caller receives the view
									// model.
									return local;
								}
								catch (global::System.Exception __localException)
								{
									// Rethrow if no recovery is possible - and create an aggregate exception if recovery throws exceptions itself:
									throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] DisposeExceptionHandlingSyncOnly (sync-only context) */(this, __localException, localDispose, localTransient);
								}
								finally
								{
									// Balances the increment made for this factory call only,
									// whatever the outcome of the outer display build.
									Interlocked.Decrement(ref resolutionCounter_1_21);
									global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] ReleaseDisposeAsync */(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
								}
							}// end of Func scope
						)/*system type: System.Func<global::DeepL.ViewModels.Oidc.IOidcViewModel>*/, GetContainerInstanceManageMainWindow_51_0()/* DeepL.ViewModels.MainWindow.Display.IDisplayMainWindow <- DeepL.ViewModels.MainWindow.ManageMainWindow [global::DeepL.DI.Container] */); // DeepL.Views.Oidc.DisplayOidcLogin [global::DeepL.DI.Container] Container [scope]
						// There is no push before this check, unlike the identity. If disposal
						// started meanwhile, the display is dropped without being registered for
						// disposal by this method.
						if (Disposed_1_2) {
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.DisplayOidcLogin\" instance anymore.");
						}

						// Registers the empty outer stack; the view models made later by the
						// factory register their own stacks when they are created.
						_disposal_1_5.Push(localDispose);

						transientScopeDisposalLock_1_24.Wait();
						try {
							transientScopeDisposal_1_23.AddRange(localTransient);
						} finally {
							transientScopeDisposalLock_1_24.Release();
						}

						// Once stored, the display and its embedded factory are shared by every
						// caller.
						_containerInstanceFieldDisplayOidcLogin_1_120 = local;
					}
					catch (global::System.Exception __localException)
					{
						// Rethrow if no recovery is possible - and create an aggregate exception if recovery throws exceptions itself:
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] DisposeExceptionHandlingSyncOnly (sync-only context) */(this, __localException, localDispose, localTransient);
					} finally {
						// Counter and release handling for the display build itself, separate from
						// any later factory calls.
						Interlocked.Decrement(ref resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] ReleaseDisposeAsync */(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
					}
				}
				finally
				{
					// Released through the local copy that was waited on, even if the field has
					// since been cleared.
					containerInstanceLock_1_121?.Release();
				}

				// Only a successful build gets here, and later calls then skip the lock.
				_containerInstanceLock_1_121 = null;
				return _containerInstanceFieldDisplayOidcLogin_1_120;
			}
			#nullable restore

			#nullable enable
			/// <summary>
			/// Builds the single assistant view display from a factory for assistant displays and
			/// the main scheduler owner. Unlike the login display, the view itself is registered
			/// for disposal.
			/// </summary>
			private global::DeepL.Views.Assistant.DisplayAssistantView GetContainerInstanceDisplayAssistantView_78_0()
			{

				// Outer per-call lists for the view build. The assistant displays made by the
				// factory use their own lists.
				global::System.Collections.Generic.List<object> localTransient = new();
				global::System.Collections.Concurrent.ConcurrentStack<object> localDispose = new();

				// Lock-free fast path on this view's own cache field.
				if (_containerInstanceFieldDisplayAssistantView_1_122 is not null)
				{
					return _containerInstanceFieldDisplayAssistantView_1_122;
				}

				// The local copy keeps Wait and Release on one object even if the first successful
				// build clears the field concurrently.
				var containerInstanceLock_1_123 = _containerInstanceLock_1_123;
				containerInstanceLock_1_123?.Wait();

				try
				{
					if (_containerInstanceFieldDisplayAssistantView_1_122 is not null)
					{
						return _containerInstanceFieldDisplayAssistantView_1_122;
					}

					// Rejects a build after disposal, before the factory delegate is even created.
					if (Disposed_1_2) {
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Assistant.DisplayAssistantView\" instance anymore.");
					}

					try
					{
						global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
						// The delegate is evaluated lazily by the view. Each call yields a fresh
						// AssistantDisplay that is registered for disposal per call and never
						// cached.
						var local = new global::DeepL.Views.Assistant.DisplayAssistantView(new global::System.Func<global::DeepL.Views.Assistant.AssistantDisplay>(() => // start of Func scope
							{
								// global::DeepL.Views.Assistant.AssistantDisplay <- global::DeepL.Views.Assistant.AssistantDisplay [global::DeepL.DI.Container]

								global::System.Collections.Generic.List<object> localTransient = new();
								// These shadow the outer lists, so each assistant display's
								// tracked objects stay separate from the view's.
								global::System.Collections.Concurrent.ConcurrentStack<object> localDispose = new();

							// Factory calls made after the container is disposed throw here,
							// before the counter is incremented.
							if (Disposed_1_2) {
								throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Assistant.AssistantDisplay\" instance anymore.");
							}

								try
								{
									global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
									// The helper can push disposables onto the per-call stack;
									// those are cleaned up by the catch if the next check throws.
									var local = CreateAssistantDisplay_186_2(localDispose, localTransient); // global::DeepL.Views.Assistant.AssistantDisplay
										// A display finished while disposal was under way is not
										// returned; the throw routes its stack to the failure
										// handler.
										if (Disposed_1_2) {
									throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Assistant.AssistantDisplay\" instance anymore.");
							}

									// One stack is added to the container's disposal list per
									// assistant display created.
									_disposal_1_5.Push(localDispose);

									transientScopeDisposalLock_1_24.Wait();
									try {
										transientScopeDisposal_1_23.AddRange(localTransient);
									} finally {
										transientScopeDisposalLock_1_24.Release();
									}

									// Returned from inside the try, so the counter is still
									// decremented in finally.
									return local;
								}
								catch (global::System.Exception __localException)
								{
									// Rethrow if no recovery is possible - and create an aggregate exception if recovery throws exceptions itself:
									throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] DisposeExceptionHandlingSyncOnly (sync-only context) */(this, __localException, localDispose, localTransient);
								}
								finally
								{
									// Passes the current disposed flag and counter to the release
									// helper after this factory call ends.
									Interlocked.Decrement(ref resolutionCounter_1_21);
									global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] ReleaseDisposeAsync */(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
								}
							}// end of Func scope
						)/*system type: System.Func<global::DeepL.Views.Assistant.AssistantDisplay>*/, GetContainerInstanceDispatcherSchedulerOwner_49_0()/* DeepL.Utilities.Scheduling.IHaveMainScheduler <- DeepL.Views.Scheduling.DispatcherSchedulerOwner [global::DeepL.DI.Container] */); // DeepL.Views.Assistant.DisplayAssistantView [global::DeepL.DI.Container] Container [scope]
						// The view is pushed onto the outer stack, so it is disposed with the
						// container and, if the check below throws, by the catch.
						localDispose.Push(local);

						// Disposal may have begun while the scheduler owner was being resolved;
						// throwing discards the view through the pushed stack.
						if (Disposed_1_2) {
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Assistant.DisplayAssistantView\" instance anymore.");
						}

						// The view's lifetime now belongs to the container's disposal list.
						_disposal_1_5.Push(localDispose);

						transientScopeDisposalLock_1_24.Wait();
						try {
							transientScopeDisposal_1_23.AddRange(localTransient);
						} finally {
							transientScopeDisposalLock_1_24.Release();
						}

						// Stored only after both disposal registrations succeed.
						_containerInstanceFieldDisplayAssistantView_1_122 = local;
					}
					catch (global::System.Exception __localException)
					{
						// Rethrow if no recovery is possible - and create an aggregate exception if recovery throws exceptions itself:
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] DisposeExceptionHandlingSyncOnly (sync-only context) */(this, __localException, localDispose, localTransient);
					} finally {
						// Balances the increment for the view build on both success and failure.
						Interlocked.Decrement(ref resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] ReleaseDisposeAsync */(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
					}
				}
				finally
				{
					// Pairs with the Wait on the same local copy.
					containerInstanceLock_1_123?.Release();
				}

				// Cleared after the first successful build, so all later calls take the fast path
				// without locking.
				_containerInstanceLock_1_123 = null;
				return _containerInstanceFieldDisplayAssistantView_1_122;
			}
			#nullable restore

			#nullable enable
			/// <summary>
			/// Builds the single installer from twelve constructor arguments. Most come from cached
			/// getters, but three helpers, a retry policy, a proxy handling view model and an
			/// environment variable manager, are built inline with new and belong to this installer
			/// alone.
			/// </summary>
			private global::DeepL.Views.Installer.Installer GetContainerInstanceInstaller_80_0()
			{

				global::System.Collections.Generic.List<object> localTransient = new();
				global::System.Collections.Concurrent.ConcurrentStack<object> localDispose = new();

				// Lock-free fast path on the installer's cache field.
				if (_containerInstanceFieldInstaller_1_124 is not null)
				{
					return _containerInstanceFieldInstaller_1_124;
				}

				// Private lock for the installer; the nested getters called during construction
				// take their own locks, not this one.
				var containerInstanceLock_1_125 = _containerInstanceLock_1_125;
				containerInstanceLock_1_125?.Wait();

				try
				{
					if (_containerInstanceFieldInstaller_1_124 is not null)
					{
						return _containerInstanceFieldInstaller_1_124;
					}

					// Checked before any of the dozen dependencies are resolved.
					if (Disposed_1_2) {
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Installer.Installer\" instance anymore.");
					}

					try
					{
						// The counter stays raised across the whole dependency chain below,
						// including the nested getters' own increments and decrements.
						global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
						// The installer-client factory is called once per installer build. The
						// logger getter is called for the installer and again for two of the
						// inline helpers, and the path getter may build the shared path provider
						// if it does not exist yet.
						var local = new global::DeepL.Views.Installer.Installer(DIE_Factory_IZeroInstallClient()/* ZeroInstall.Client.IZeroInstallClient <- ZeroInstall.Client.IZeroInstallClient [global::DeepL.DI.Container] */, new global::DeepL.Views.Installer.ZeroInstallClientPollyPolicy(GetContainerInstanceLogger_34_0()/* DeepL.Utilities.Logging.ILogger <- DeepL.Utilities.Logging.Logger [global::DeepL.DI.Container] */)/* DeepL.Views.Installer.IZeroInstallClientPollyPolicy <- DeepL.Views.Installer.ZeroInstallClientPollyPolicy [global::DeepL.DI.Container] */, GetContainerInstanceAppInfo_45_0()/* DeepL.ViewModels.App.IAppInfoViewModel <- DeepL.ViewModels.App.AppInfo [global::DeepL.DI.Container] */, GetContainerInstanceAppSpecificPaths_87_0()/* DeepL.ViewModels.App.IAppSpecificPathsViewModel <- DeepL.ViewModels.App.AppSpecificPaths [global::DeepL.DI.Container] */, GetContainerInstanceInstallerViewModel_158_0()/* DeepL.ViewModels.Installer.IInstallerViewModel <- DeepL.ViewModels.Installer.InstallerViewModel [global::DeepL.DI.Container] */, GetContainerInstanceLogger_34_0()/* DeepL.Utilities.Logging.ILogger <- DeepL.Utilities.Logging.Logger [global::DeepL.DI.Container] */, new global::DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel(GetContainerInstanceInstanceProxyHandling_192_0()/* DeepL.Models.Proxy.IInstanceProxyHandling <- DeepL.Models.Proxy.InstanceProxyHandling [global::DeepL.DI.Container] */)/* DeepL.ViewModels.Proxy.IInstanceProxyHandlingViewModel <- DeepL.ViewModels.Proxy.InstanceProxyHandlingViewModel [global::DeepL.DI.Container] */, new global::DeepL.Utilities.Environment.EnvironmentVariableManager(GetContainerInstanceLogger_34_0()/* DeepL.Utilities.Logging.ILogger <- DeepL.Utilities.Logging.Logger [global::DeepL.DI.Container] */)/* DeepL.Utilities.Environment.IEnvironmentVariableManager <- DeepL.Utilities.Environment.EnvironmentVariableManager [global::DeepL.DI.Container] */, GetContainerInstanceInstallationDateProvider_159_0()/* DeepL.ViewModels.Installer.IInstallationDateProvider <- DeepL.ViewModels.Installer.InstallationDateProvider [global::DeepL.DI.Container] */, GetContainerInstanceCurrentAdminStatus_160_0()/* DeepL.Utilities.Shell.ICurrentAdminStatus <- DeepL.Utilities.Shell.CurrentAdminStatus [global::DeepL.DI.Container] */, GetContainerInstanceDeepLSchemeHandlerHealer_161_0()/* DeepL.Views.Installer.IDeepLSchemeHandlerHealer <- DeepL.Views.Installer.DeepLSchemeHandlerHealer [global::DeepL.DI.Container] */, GetContainerInstanceRunMode_162_0()/* DeepL.Utilities.Environment.IRunMode <- DeepL.Utilities.Environment.RunMode [global::DeepL.DI.Container] */); // DeepL.Views.Installer.Installer [global::DeepL.DI.Container] Container [scope]
						// Only the installer itself is pushed. The three inline helpers are not
						// added to any disposal stack in this method.
						localDispose.Push(local);

						// A build that overlaps disposal is thrown away here, and the catch
						// disposes the pushed installer.
						if (Disposed_1_2) {
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Installer.Installer\" instance anymore.");
						}

						// The installer now lives until the container disposes its list.
						_disposal_1_5.Push(localDispose);

						transientScopeDisposalLock_1_24.Wait();
						try {
							transientScopeDisposal_1_23.AddRange(localTransient);
						} finally {
							transientScopeDisposalLock_1_24.Release();
						}

						// Published after registration, so a cached installer is always tracked
						// for disposal.
						_containerInstanceFieldInstaller_1_124 = local;
					}
					catch (global::System.Exception __localException)
					{
						// Rethrow if no recovery is possible - and create an aggregate exception if recovery throws exceptions itself:
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] DisposeExceptionHandlingSyncOnly (sync-only context) */(this, __localException, localDispose, localTransient);
					} finally {
						// Runs whether the installer build succeeded or failed.
						Interlocked.Decrement(ref resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] ReleaseDisposeAsync */(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
					}
				}
				finally
				{
					// Releases through the local copy, even if the field was cleared while
					// waiting.
					containerInstanceLock_1_125?.Release();
				}

				// Later calls return the cached installer without touching a lock.
				_containerInstanceLock_1_125 = null;
				return _containerInstanceFieldInstaller_1_124;
			}
			#nullable restore

			#nullable enable
			/// <summary>
			/// Builds the single statistics hub from the event aggregator, used as an event
			/// observer, the statistic sender factory, the logger and the experiment manager. The
			/// hub is registered for disposal with the container.
			/// </summary>
			private global::DeepL.ViewModels.Statistics.StatisticHub GetContainerInstanceStatisticHub_81_0()
			{

				global::System.Collections.Generic.List<object> localTransient = new();
				global::System.Collections.Concurrent.ConcurrentStack<object> localDispose = new();

				// Lock-free fast path on the hub's cache field.
				if (_containerInstanceFieldStatisticHub_1_126 is not null)
				{
					return _containerInstanceFieldStatisticHub_1_126;
				}

				// Separate lock per cached type, copied locally so Wait and Release use the same
				// object.
				var containerInstanceLock_1_127 = _containerInstanceLock_1_127;
				containerInstanceLock_1_127?.Wait();

				try
				{
					if (_containerInstanceFieldStatisticHub_1_126 is not null)
					{
						return _containerInstanceFieldStatisticHub_1_126;
					}

					// Rejects a build after disposal, before any of the four dependency getters
					// run.
					if (Disposed_1_2) {
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Statistics.StatisticHub\" instance anymore.");
					}

					try
					{
						// Counts this build as in flight until the finally below.
						global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
						var local = new global::DeepL.ViewModels.Statistics.StatisticHub(GetContainerInstanceEventAggregator_61_0()/* DeepL.Utilities.Events.IEventObserver <- DeepL.Utilities.Events.EventAggregator [global::DeepL.DI.Container] */, GetContainerInstanceStatisticSenderFactory_151_0()/* DeepL.Models.Statistics.IStatisticSenderFactory <- DeepL.Rpc.Statistics.StatisticSenderFactory [global::DeepL.DI.Container] */, GetContainerInstanceLogger_34_0()/* DeepL.Utilities.Logging.ILogger <- DeepL.Utilities.Logging.Logger [global::DeepL.DI.Container] */, GetContainerInstanceAbManageExperiments_163_0()/* DeepL.Models.ABExperimentation.IAbManageExperiments <- DeepL.Models.ABExperimentation.AbManageExperiments [global::DeepL.DI.Container] */); // DeepL.ViewModels.Statistics.StatisticHub [global::DeepL.DI.Container] Container [scope]
						// Pushed before the recheck, so a hub built while disposal began is still
						// disposed by the catch.
						localDispose.Push(local);

						if (Disposed_1_2) {
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Statistics.StatisticHub\" instance anymore.");
						}

						// Hands the hub's stack to the container's disposal list.
						_disposal_1_5.Push(localDispose);

						transientScopeDisposalLock_1_24.Wait();
						try {
							transientScopeDisposal_1_23.AddRange(localTransient);
						} finally {
							transientScopeDisposalLock_1_24.Release();
						}

						// Cached only after registration succeeds.
						_containerInstanceFieldStatisticHub_1_126 = local;
					}
					catch (global::System.Exception __localException)
					{
						// Rethrow if no recovery is possible - and create an aggregate exception if recovery throws exceptions itself:
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] DisposeExceptionHandlingSyncOnly (sync-only context) */(this, __localException, localDispose, localTransient);
					} finally {
						// Decrements on every path, then hands the disposed flag and counter to
						// the release helper.
						Interlocked.Decrement(ref resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] ReleaseDisposeAsync */(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
					}
				}
				finally
				{
					// Pairs with the Wait above on the same local copy.
					containerInstanceLock_1_127?.Release();
				}

				// First successful build disables locking for all later calls.
				_containerInstanceLock_1_127 = null;
				return _containerInstanceFieldStatisticHub_1_126;
			}
			#nullable restore

			#nullable enable
			/// <summary>
			/// Builds the single path provider from the run mode, file system, log file provider
			/// and logger. The installer and the UI test manager getters request it too, so they
			/// share this one instance, the latter through a different interface.
			/// </summary>
			private global::DeepL.ViewModels.App.AppSpecificPaths GetContainerInstanceAppSpecificPaths_87_0()
			{

				global::System.Collections.Generic.List<object> localTransient = new();
				global::System.Collections.Concurrent.ConcurrentStack<object> localDispose = new();

				// Lock-free fast path; because other getters call this one during their own
				// builds, most calls after the first end here.
				if (_containerInstanceFieldAppSpecificPaths_1_128 is not null)
				{
					return _containerInstanceFieldAppSpecificPaths_1_128;
				}

				// Distinct from the installer's and the UI test manager's locks, so being called
				// while they hold theirs does not wait on them.
				var containerInstanceLock_1_129 = _containerInstanceLock_1_129;
				containerInstanceLock_1_129?.Wait();

				try
				{
					if (_containerInstanceFieldAppSpecificPaths_1_128 is not null)
					{
						return _containerInstanceFieldAppSpecificPaths_1_128;
					}

					// Rejects a build after disposal, even when the request comes from inside
					// another getter's build.
					if (Disposed_1_2) {
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.App.AppSpecificPaths\" instance anymore.");
					}

					try
					{
						global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
						// The provider is not pushed onto the disposal stack, so only an empty
						// stack is registered for it.
						var local = new global::DeepL.ViewModels.App.AppSpecificPaths(GetContainerInstanceRunMode_162_0()/* DeepL.Utilities.Environment.IRunMode <- DeepL.Utilities.Environment.RunMode [global::DeepL.DI.Container] */, GetContainerInstanceFileSystem_106_0()/* DeepL.Utilities.FileSystem.IFileSystem <- DeepL.Utilities.FileSystem.FileSystem [global::DeepL.DI.Container] */, GetContainerInstanceLogFileProvider_115_0()/* DeepL.Utilities.Logging.ILogFileProvider <- DeepL.ViewModels.App.LogFileProvider [global::DeepL.DI.Container] */, GetContainerInstanceLogger_34_0()/* DeepL.Utilities.Logging.ILogger <- DeepL.Utilities.Logging.Logger [global::DeepL.DI.Container] */); // DeepL.ViewModels.App.AppSpecificPaths [global::DeepL.DI.Container] Container [scope]
						if (Disposed_1_2) {
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.App.AppSpecificPaths\" instance anymore.");
						}

						_disposal_1_5.Push(localDispose);

						transientScopeDisposalLock_1_24.Wait();
						try {
							transientScopeDisposal_1_23.AddRange(localTransient);
						} finally {
							transientScopeDisposalLock_1_24.Release();
						}

						// Stored for every later caller, including the installer and UI test
						// manager builds.
						_containerInstanceFieldAppSpecificPaths_1_128 = local;
					}
					catch (global::System.Exception __localException)
					{
						// Rethrow if no recovery is possible - and create an aggregate exception if recovery throws exceptions itself:
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] DisposeExceptionHandlingSyncOnly (sync-only context) */(this, __localException, localDispose, localTransient);
					} finally {
						// Decrement and release handling, as in the other getters.
						Interlocked.Decrement(ref resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] ReleaseDisposeAsync */(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
					}
				}
				finally
				{
					// Releases through the local copy taken before the wait.
					containerInstanceLock_1_129?.Release();
				}

				// Later calls skip the lock entirely.
				_containerInstanceLock_1_129 = null;
				return _containerInstanceFieldAppSpecificPaths_1_128;
			}
			#nullable restore

			#nullable enable
			/// <summary>
			/// Builds the single UI test manager from the program arguments, the shared path
			/// provider acting as the test-data directory source, and the file system. The manager
			/// is not registered for disposal here.
			/// </summary>
			private global::DeepL.Utilities.UiTest.UiTestManager GetContainerInstanceUiTestManager_97_0()
			{

				global::System.Collections.Generic.List<object> localTransient = new();
				global::System.Collections.Concurrent.ConcurrentStack<object> localDispose = new();

				// Lock-free fast path on the manager's cache field.
				if (_containerInstanceFieldUiTestManager_1_130 is not null)
				{
					return _containerInstanceFieldUiTestManager_1_130;
				}

				// Local copy of this manager's own lock, so Wait and Release stay paired.
				var containerInstanceLock_1_131 = _containerInstanceLock_1_131;
				containerInstanceLock_1_131?.Wait();

				try
				{
					if (_containerInstanceFieldUiTestManager_1_130 is not null)
					{
						return _containerInstanceFieldUiTestManager_1_130;
					}

					// Rejects a build after disposal, before the program arguments are read.
					if (Disposed_1_2) {
						throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.UiTest.UiTestManager\" instance anymore.");
					}

					try
					{
						// Counts this build as in flight until the finally below.
						global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
						// The program arguments are read from a member rather than produced by a
						// call. The ! only silences the nullable warning and adds no runtime
						// check.
						var local = new global::DeepL.Utilities.UiTest.UiTestManager(DIE_Factory_ProgramArguments/* DeepL.Utilities.Program.IProgramArguments <- DeepL.Utilities.Program.ProgramArguments [global::DeepL.DI.Container] */!, GetContainerInstanceAppSpecificPaths_87_0()/* DeepL.Utilities.UiTest.IUiTestDataDirectoryProvider <- DeepL.ViewModels.App.AppSpecificPaths [global::DeepL.DI.Container] */, GetContainerInstanceFileSystem_106_0()/* DeepL.Utilities.FileSystem.IFileSystem <- DeepL.Utilities.FileSystem.FileSystem [global::DeepL.DI.Container] */); // DeepL.Utilities.UiTest.UiTestManager [global::DeepL.DI.Container] Container [scope]
						// Rechecks disposal after the path provider and file system getters have
						// run.
						if (Disposed_1_2) {
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.UiTest.UiTestManager\" instance anymore.");
						}

						// Registers an empty stack, because the manager itself was never pushed.
						_disposal_1_5.Push(localDispose);

						transientScopeDisposalLock_1_24.Wait();
						try {
							transientScopeDisposal_1_23.AddRange(localTransient);
						} finally {
							transientScopeDisposalLock_1_24.Release();
						}

						// Cached once registration is complete.
						_containerInstanceFieldUiTestManager_1_130 = local;
					}
					catch (global::System.Exception __localException)
					{
						// Rethrow if no recovery is possible - and create an aggregate exception if recovery throws exceptions itself:
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] DisposeExceptionHandlingSyncOnly (sync-only context) */(this, __localException, localDispose, localTransient);
					} finally {
						// Decrements the counter and hands the disposal state to the release
						// helper on every exit.
						Interlocked.Decrement(ref resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21/* global::MrMeeseeks.DIE.DisposeUtility [global::DeepL.DI.Container] ReleaseDisposeAsync */(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
					}
				}
				finally
				{
					// Pairs with the Wait on the same local copy.
					containerInstanceLock_1_131?.Release();
				}

				// After the first build, callers return the cached manager without locking.
				_containerInstanceLock_1_131 = null;
				return _containerInstanceFieldUiTestManager_1_130;
			}
			#nullable restore

			#nullable enable
		}
	}
#nullable restore
