/*
 * Creates and caches one container-wide instance each of seven services, each through its own
 * getter that follows the same locking and disposal pattern. A getter returns its cached field at
 * once if it is set. Otherwise it waits on that service's lock, checks the field again, throws if
 * the container is disposed, builds the object from other getters or fresh objects, and stores it.
 * During each build a shared in-flight counter is raised, and on success the build's disposal
 * records join the container's shared disposal stack and transient disposal list. On failure the
 * records go to a disposal helper whose result is thrown, and the lock stays in place so a later
 * call tries again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using MrMeeseeks.DIE;
using MrMeeseeks.DIE.Configuration.Attributes;
using DeepL.Models;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Oidc;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Configuration;
using DeepL.Models.Performance;
using DeepL.Models.Routing;
using DeepL.Persistence;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option;
using DeepL.Persistence.Option.Entities;
using DeepL.Persistence.Option.Handling;
using DeepL.Persistence.TranslationHistory;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Security;
using DeepL.Utilities.Shell;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.WindowsToast;
using DeepL.ViewModels;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.OptionsHandling;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Statistics;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Write;
using DeepL.Views;
using DeepL.Views.OnboardingWizard;
using DeepL.Views.Browser;
using DeepL.Views.Assistant;
using DeepL.Views.B2B;
using DeepL.Views.ContextualPopup;
using DeepL.Views.Dialogs;
using DeepL.Views.Helper;
using DeepL.Views.Installer;
using DeepL.Views.Localization;
using DeepL.Views.MainWindow;
using DeepL.Views.Oidc;
using DeepL.Views.Oidc.Browser;
using DeepL.Views.Preferences;
using DeepL.Views.SleepMode;

#pragma warning disable 162, 219, 414, 648, 693, 1591, 8019, 8073, 8597, 8600, 8601, 8602, 8603, 8604, 8609, 8618, 8619, 8620, 8622, 8631, 8632, 8633

namespace DeepL.DI;

internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27
{
	/// <summary>
	/// Returns the single shared BrowserDeveloperToolsAvailable, building it on first use from a
	/// fresh HiddenMenuAvailable and the cached configuration objects. The steps below (fast path,
	/// lock, second check, disposal checks, bookkeeping, caching) are repeated in every getter of
	/// this class.
	/// </summary>
	private global::DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable GetContainerInstanceBrowserDeveloperToolsAvailable_250_0()
	{
		// Collects objects made during this build so they can be registered for disposal, or
		// handed to the failure helper. It is allocated before the fast-path check, so it exists
		// even when the cached instance is returned.
		global::System.Collections.Generic.List<
			object
			> createdDisposables = new global::System.Collections.Generic.List<
			object
			>();
		// Holds the disposal scopes of this build; on success the whole stack is pushed onto the
		// container's disposal stack as one entry.
		global::System.Collections.Concurrent.ConcurrentStack<
			object
			> disposalScopes = new global::System.Collections.Concurrent.ConcurrentStack<
			object
			>();
		// Fast path: once the field is set, callers return it without touching the lock.
		if (_containerInstanceFieldBrowserDeveloperToolsAvailable_1_292 is not null)
		{
			return _containerInstanceFieldBrowserDeveloperToolsAvailable_1_292!;
		}
		// Copies the lock field into a local so that the same lock object is waited on and
		// released, even if the builder clears the field meanwhile. A null lock means a build has
		// already finished, and the second check below then finds the instance.
		var containerInstanceLock_1_293 = _containerInstanceLock_1_293;
		containerInstanceLock_1_293?.Wait();
		try
		{
			// Second check under the lock: a thread that waited while another thread built the
			// instance returns that instance instead of building a second one.
			if (_containerInstanceFieldBrowserDeveloperToolsAvailable_1_292 is not null)
			{
				return _containerInstanceFieldBrowserDeveloperToolsAvailable_1_292!;
			}
			// Refuses to start a build once the container is disposed, before any dependency is
			// resolved.
			if (Disposed_1_2)
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable\" instance anymore.");
			try
			{
				// Counts this resolution as in flight on the counter shared by all getters. The
				// finally below lowers it again whether the build succeeds or throws.
				global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
				// A new HiddenMenuAvailable is made for this build alone and is not cached. The
				// app paths it wraps, the configuration and the registry each come from their own
				// cached getter.
				global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable local__1__local__0_13404 =
					new global::DeepL.ViewModels.HiddenMenu.Display.HiddenMenuAvailable(
						GetContainerInstanceAppSpecificPaths_87_0());
				global::DeepL.Models.Configuration.AppConfiguration local__2__local__0_13409 =
					GetContainerInstanceAppConfiguration_29_0();
				global::DeepL.Models.Configuration.AppConfigurationRegistry local__3__local__0_13422 =
					GetContainerInstanceAppConfigurationRegistry_30_0();
				global::DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable
					containerInstanceVariableBrowserDeveloperToolsAvailable =
						new global::DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable(
							local__1__local__0_13404, local__2__local__0_13409, local__3__local__0_13422);
				// Checked again after construction: if the container was disposed while
				// dependencies were being resolved, the new instance is not cached, and the catch
				// below receives this exception.
				if (Disposed_1_2)
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Browser.Configuration.BrowserDeveloperToolsAvailable\" instance anymore.");
				// Registers this build's scope stack with the container's disposal stack so it is
				// handled when the container is disposed.
				_disposal_1_5!.Push(disposalScopes);
				// The transient disposal list is shared across threads, so it is only extended
				// while holding its lock. The finally releases the lock even if AddRange throws.
				transientScopeDisposalLock_1_24.Wait();
				try
				{
					transientScopeDisposal_1_23.AddRange(createdDisposables);
				}
				finally
				{
					transientScopeDisposalLock_1_24.Release();
				}

				// Stored only after the disposal bookkeeping has succeeded, so a failure anywhere
				// above leaves the field null and the next call builds again.
				_containerInstanceFieldBrowserDeveloperToolsAvailable_1_292 =
					containerInstanceVariableBrowserDeveloperToolsAvailable;
			}
			catch (global::System.Exception owner_1_50)
			{
				// Any failure, including the disposed checks, is passed with this build's scopes
				// and created objects to the disposal helper, and whatever exception it returns is
				// thrown.
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
					this,
						  owner_1_50,
						  disposalScopes,
						  createdDisposables);
			}
			finally
			{
				// Lowers the in-flight counter on every exit path. The helper then receives the
				// disposed flag, the counter and the release handle, the first two by reference.
				global::System.Threading.Interlocked.Decrement(
					ref resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(
					ref _disposed_1_0,
						  ref resolutionCounter_1_21,
						  releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			// Releases the lock captured earlier, if there was one, on every exit, including
			// returns from the second check and exceptions.
			containerInstanceLock_1_293?.Release();
		}

		// Reached only after this call has built and stored the instance; a return at the second
		// check or an exception skips it. Clearing the field lets later callers that miss the fast
		// path skip waiting, while a failed build leaves the lock in place for the retry.
		_containerInstanceLock_1_293 = null;
		return _containerInstanceFieldBrowserDeveloperToolsAvailable_1_292!;
	}

	/// <summary>
	/// Returns the single shared CefWrapper, built once under its own lock from cached services,
	/// two fresh user-agent objects and a configuration proxy.
	/// </summary>
	private global::DeepL.Views.Browser.Initialization.CefWrapper GetContainerInstanceCefWrapper_251_0()
	{
		global::System.Collections.Generic.List<
			object
			> createdDisposables = new global::System.Collections.Generic.List<
			object
			>();
		global::System.Collections.Concurrent.ConcurrentStack<
			object
			> disposalScopes = new global::System.Collections.Concurrent.ConcurrentStack<
			object
			>();
		// Same fast path, lock and second check as the other getters, using this service's own
		// field and lock, so builds of different services do not block each other.
		if (_containerInstanceFieldCefWrapper_1_294 is not null)
		{
			return _containerInstanceFieldCefWrapper_1_294!;
		}
		var containerInstanceLock_1_295 = _containerInstanceLock_1_295;
		containerInstanceLock_1_295?.Wait();
		try
		{
			if (_containerInstanceFieldCefWrapper_1_294 is not null)
			{
				return _containerInstanceFieldCefWrapper_1_294!;
			}
			if (Disposed_1_2)
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.Initialization.CefWrapper\" instance anymore.");
			try
			{
				global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
				global::DeepL.Utilities.Logging.ILogger local__4__local__0_2112 =
					GetContainerInstanceLogger_34_0();
				global::DeepL.Utilities.FileSystem.IFileSystem local__5__local__0_19225 =
					GetContainerInstanceFileSystem_106_0();
				// The user-agent view model and the user agent inside it are created new for this
				// build. Only the app info they wrap is cached.
				global::DeepL.ViewModels.Oidc.IDeepLUserAgentViewModel local__6__local__0_19223 =
					new global::DeepL.ViewModels.Oidc.DeepLUserAgentViewModel(
						new global::DeepL.Models.Oidc.DeepLUserAgent(
							GetContainerInstanceAppInfo_45_0()));
				global::DeepL.Views.Browser.Initialization.ICefPathProvider local__8__local__0_6564 =
					GetContainerInstanceCefPathProvider_35_0();
				global::DeepL.ViewModels.OptionsHandling.IReadDeveloperOptionsProxy local__9__local__0_11165 =
					GetContainerInstanceReadDeveloperOptionsProxy_350_0();
				// The cached server information is used here through its view-model interface.
				// LogActivityExporter's getter receives the same cached object as its concrete
				// type.
				global::DeepL.ViewModels.Routing.IServerInformationViewModel local__10__local__0_37956 =
					GetContainerInstanceServerInformation_33_0();
				global::DeepL.ViewModels.Browser.ICefVersionProvider local__11__local__0_12680 =
					GetContainerInstanceCefVersionProvider_351_0();
				global::DeepL.Persistence.Option.Handling.CefConfigurationHandling local__12__local__0_22665 =
					GetContainerInstanceCefConfigurationHandling_392_0();
				// The proxy gets the cached configuration handling through an object initializer,
				// so the property is set before the proxy is passed to the constructor.
				global::DeepL.ViewModels.OptionsHandling.ICefConfigurationHandlingProxy
					local__13__local__0_22678 = new global::DeepL.ViewModels.OptionsHandling.CefConfigurationHandlingProxy()
					{
						CefConfigurationHandling = local__12__local__0_22665,
					};
				// The library loader is passed as it is currently held in
				// _initializedCefLibraryLoader_1_7, not resolved through a getter, so it is
				// whatever that field holds when the first build runs.
				global::DeepL.Views.Browser.Initialization.CefWrapper
					containerInstanceVariableCefWrapper =
						new global::DeepL.Views.Browser.Initialization.CefWrapper(
							local__4__local__0_2112,
							local__5__local__0_19225,
							local__6__local__0_19223,
							local__8__local__0_6564,
							_initializedCefLibraryLoader_1_7,
							local__9__local__0_11165,
							local__10__local__0_37956,
							local__11__local__0_12680,
							local__13__local__0_22678);
				// As in every getter, a disposal during dependency resolution stops the wrapper
				// from being cached.
				if (Disposed_1_2)
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Browser.Initialization.CefWrapper\" instance anymore.");
				_disposal_1_5!.Push(disposalScopes);
				transientScopeDisposalLock_1_24.Wait();
				try
				{
					transientScopeDisposal_1_23.AddRange(createdDisposables);
				}
				finally
				{
					transientScopeDisposalLock_1_24.Release();
				}

				// Assigned before the lock field is cleared below, so a caller that finds no lock
				// finds the wrapper at the second check.
				_containerInstanceFieldCefWrapper_1_294 = containerInstanceVariableCefWrapper;
			}
			catch (global::System.Exception owner_1_50)
			{
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
					this,
						  owner_1_50,
						  disposalScopes,
						  createdDisposables);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(
					ref resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(
					ref _disposed_1_0,
						  ref resolutionCounter_1_21,
						  releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_295?.Release();
		}

		_containerInstanceLock_1_295 = null;
		return _containerInstanceFieldCefWrapper_1_294!;
	}

	/// <summary>
	/// Returns the single shared InstallerHandling, built on first use from the cached options
	/// repository and logger.
	/// </summary>
	private global::DeepL.Persistence.Option.Handling.InstallerHandling GetContainerInstanceInstallerHandling_252_0()
	{
		global::System.Collections.Generic.List<
			object
			> createdDisposables = new global::System.Collections.Generic.List<
			object
			>();
		global::System.Collections.Concurrent.ConcurrentStack<
			object
			> disposalScopes = new global::System.Collections.Concurrent.ConcurrentStack<
			object
			>();
		if (_containerInstanceFieldInstallerHandling_1_296 is not null)
		{
			return _containerInstanceFieldInstallerHandling_1_296!;
		}
		var containerInstanceLock_1_297 = _containerInstanceLock_1_297;
		containerInstanceLock_1_297?.Wait();
		try
		{
			if (_containerInstanceFieldInstallerHandling_1_296 is not null)
			{
				return _containerInstanceFieldInstallerHandling_1_296!;
			}
			if (Disposed_1_2)
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.InstallerHandling\" instance anymore.");
			try
			{
				global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
				// Both dependencies come from cached getters, so InstallerHandling shares the
				// repository and logger with every other service that resolves them.
				global::DeepL.Persistence.Option.OptionsRepository local__14__local__0_6523 =
					GetContainerInstanceOptionsRepository_107_0();
				global::DeepL.Utilities.Logging.ILogger local__15__local__0_6541 =
					GetContainerInstanceLogger_34_0();
				global::DeepL.Persistence.Option.Handling.InstallerHandling
					containerInstanceVariableInstallerHandling =
						new global::DeepL.Persistence.Option.Handling.InstallerHandling(
							local__14__local__0_6523, local__15__local__0_6541);
				if (Disposed_1_2)
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Persistence.Option.Handling.InstallerHandling\" instance anymore.");
				_disposal_1_5!.Push(disposalScopes);
				transientScopeDisposalLock_1_24.Wait();
				try
				{
					transientScopeDisposal_1_23.AddRange(createdDisposables);
				}
				finally
				{
					transientScopeDisposalLock_1_24.Release();
				}

				// A failed build never reaches this assignment, so the getter keeps trying on
				// later calls until one build succeeds.
				_containerInstanceFieldInstallerHandling_1_296 = containerInstanceVariableInstallerHandling;
			}
			catch (global::System.Exception owner_1_50)
			{
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
					this,
						  owner_1_50,
						  disposalScopes,
						  createdDisposables);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(
					ref resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(
					ref _disposed_1_0,
						  ref resolutionCounter_1_21,
						  releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_297?.Release();
		}

		_containerInstanceLock_1_297 = null;
		return _containerInstanceFieldInstallerHandling_1_296!;
	}

	/// <summary>
	/// Returns the single shared PowerShellExecutor, whose only dependency is the cached logger.
	/// </summary>
	private global::DeepL.Utilities.Shell.PowerShellExecutor GetContainerInstancePowerShellExecutor_254_0()
	{
		global::System.Collections.Generic.List<
			object
			> createdDisposables = new global::System.Collections.Generic.List<
			object
			>();
		global::System.Collections.Concurrent.ConcurrentStack<
			object
			> disposalScopes = new global::System.Collections.Concurrent.ConcurrentStack<
			object
			>();
		if (_containerInstanceFieldPowerShellExecutor_1_298 is not null)
		{
			return _containerInstanceFieldPowerShellExecutor_1_298!;
		}
		var containerInstanceLock_1_299 = _containerInstanceLock_1_299;
		containerInstanceLock_1_299?.Wait();
		try
		{
			if (_containerInstanceFieldPowerShellExecutor_1_298 is not null)
			{
				return _containerInstanceFieldPowerShellExecutor_1_298!;
			}
			if (Disposed_1_2)
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Shell.PowerShellExecutor\" instance anymore.");
			try
			{
				global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
				// The logger getter is called inline as the constructor argument; it runs after
				// the disposed check and inside the counted region, like the dependencies of the
				// other getters.
				global::DeepL.Utilities.Shell.PowerShellExecutor
					containerInstanceVariablePowerShellExecutor =
						new global::DeepL.Utilities.Shell.PowerShellExecutor(
							GetContainerInstanceLogger_34_0());
				if (Disposed_1_2)
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Shell.PowerShellExecutor\" instance anymore.");
				_disposal_1_5!.Push(disposalScopes);
				transientScopeDisposalLock_1_24.Wait();
				try
				{
					transientScopeDisposal_1_23.AddRange(createdDisposables);
				}
				finally
				{
					transientScopeDisposalLock_1_24.Release();
				}

				_containerInstanceFieldPowerShellExecutor_1_298 =
					containerInstanceVariablePowerShellExecutor;
			}
			catch (global::System.Exception owner_1_50)
			{
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
					this,
						  owner_1_50,
						  disposalScopes,
						  createdDisposables);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(
					ref resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(
					ref _disposed_1_0,
						  ref resolutionCounter_1_21,
						  releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_299?.Release();
		}

		_containerInstanceLock_1_299 = null;
		return _containerInstanceFieldPowerShellExecutor_1_298!;
	}

	/// <summary>
	/// Returns the single shared DisplayOidcBrowser. It receives a lazy scheduler and a factory for
	/// OidcBrowserDisplay, so neither is created while this getter runs.
	/// </summary>
	private global::DeepL.Views.Oidc.Browser.DisplayOidcBrowser GetContainerInstanceDisplayOidcBrowser_259_0()
	{
		global::System.Collections.Generic.List<
			object
			> createdDisposables = new global::System.Collections.Generic.List<
			object
			>();
		global::System.Collections.Concurrent.ConcurrentStack<
			object
			> disposalScopes = new global::System.Collections.Concurrent.ConcurrentStack<
			object
			>();
		if (_containerInstanceFieldDisplayOidcBrowser_1_300 is not null)
		{
			return _containerInstanceFieldDisplayOidcBrowser_1_300!;
		}
		var containerInstanceLock_1_301 = _containerInstanceLock_1_301;
		containerInstanceLock_1_301?.Wait();
		try
		{
			if (_containerInstanceFieldDisplayOidcBrowser_1_300 is not null)
			{
				return _containerInstanceFieldDisplayOidcBrowser_1_300!;
			}
			if (Disposed_1_2)
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.DisplayOidcBrowser\" instance anymore.");
			try
			{
				global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
				// The scheduler is resolved only when the Lazy's Value is first read, which may be
				// long after this getter returns. It is not built under this getter's lock; any
				// locking comes from Lazy itself.
				var local__66__local__0_33181 = new global::System.Lazy<
					global::DeepL.Utilities.Scheduling.IHaveMainScheduler
					>(
					() =>
					{
						// The lambda declares its own records, separate from the outer build's, so
						// the objects made when Value is first read are registered at that time.
						global::System.Collections.Generic.List<
							object
							> createdDisposables = new global::System.Collections.Generic.List<
							object
							>();
						global::System.Collections.Concurrent.ConcurrentStack<
							object
							> disposalScopes = new global::System.Collections.Concurrent.ConcurrentStack<
							object
							>();
						// Evaluated when Value is first read, not when the Lazy is created, so a
						// read after the container is disposed throws here.
						if (Disposed_1_2)
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Scheduling.IHaveMainScheduler\" instance anymore.");
						try
						{
							// The deferred build is counted as in flight on the same counter as
							// the getters.
							global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
							global::DeepL.Utilities.Scheduling.IHaveMainScheduler
								containerInstanceVariableIHaveMainScheduler_66_33181;
							// The scheduler is built through a creation method that receives this
							// lambda's scope stack and object list, so what it creates lands in
							// those records.
							containerInstanceVariableIHaveMainScheduler_66_33181 =
								CreateIHaveMainScheduler_187_2(disposalScopes, createdDisposables);
							if (Disposed_1_2)
								throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Utilities.Scheduling.IHaveMainScheduler\" instance anymore.");
							// Bookkeeping for the deferred build goes to the same shared stack and
							// lock-guarded list as the outer builds.
							_disposal_1_5!.Push(disposalScopes);
							transientScopeDisposalLock_1_24.Wait();
							try
							{
								transientScopeDisposal_1_23.AddRange(createdDisposables);
							}
							finally
							{
								transientScopeDisposalLock_1_24.Release();
							}

							return containerInstanceVariableIHaveMainScheduler_66_33181;
						}
						catch (global::System.Exception owner_66_67)
						{
							// Lazy with a factory and no mode argument runs the factory at most
							// once and rethrows a cached exception on later reads, so a failure
							// here is not retried through this Lazy.
							throw
								global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
									this,
									  owner_66_67,
									  disposalScopes,
									  createdDisposables);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(
								ref resolutionCounter_1_21);
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(
								ref _disposed_1_0,
									  ref resolutionCounter_1_21,
									  releaseDisposeAsync_1_22);
						}
					});
				// Unlike the Lazy above, every call to this Func builds a new OidcBrowserDisplay
				// and registers its disposal records separately. Nothing is cached.
				var local__68__local__0_32409 = new global::System.Func<
					global::DeepL.Views.Oidc.Browser.OidcBrowserDisplay
					>(
					() =>
					{
						global::System.Collections.Generic.List<
							object
							> createdDisposables = new global::System.Collections.Generic.List<
							object
							>();
						global::System.Collections.Concurrent.ConcurrentStack<
							object
							> disposalScopes = new global::System.Collections.Concurrent.ConcurrentStack<
							object
							>();
						// Each invocation checks for disposal first, so calling the factory after
						// the container is disposed throws instead of creating a display.
						if (Disposed_1_2)
							throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.OidcBrowserDisplay\" instance anymore.");
						try
						{
							global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
							global::DeepL.Views.Oidc.Browser.OidcBrowserDisplay
								containerInstanceVariableOidcBrowserDisplay_68_32409;
							// Each display gets the scope stack and object list of its own
							// invocation, which are then pushed and added below.
							containerInstanceVariableOidcBrowserDisplay_68_32409 =
								CreateOidcBrowserDisplay_408_2(disposalScopes, createdDisposables);
							if (Disposed_1_2)
								throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.OidcBrowserDisplay\" instance anymore.");
							_disposal_1_5!.Push(disposalScopes);
							transientScopeDisposalLock_1_24.Wait();
							try
							{
								transientScopeDisposal_1_23.AddRange(createdDisposables);
							}
							finally
							{
								transientScopeDisposalLock_1_24.Release();
							}

							return containerInstanceVariableOidcBrowserDisplay_68_32409;
						}
						catch (global::System.Exception owner_68_63)
						{
							throw
								global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
									this,
									  owner_68_63,
									  disposalScopes,
									  createdDisposables);
						}
						finally
						{
							global::System.Threading.Interlocked.Decrement(
								ref resolutionCounter_1_21);
							global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(
								ref _disposed_1_0,
									  ref resolutionCounter_1_21,
									  releaseDisposeAsync_1_22);
						}
					});
				// Only the Lazy and the Func are passed in, so building DisplayOidcBrowser
				// resolves no scheduler or display at this point.
				global::DeepL.Views.Oidc.Browser.DisplayOidcBrowser
					containerInstanceVariableDisplayOidcBrowser =
						new global::DeepL.Views.Oidc.Browser.DisplayOidcBrowser(
							local__66__local__0_33181, local__68__local__0_32409);
				if (Disposed_1_2)
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Views.Oidc.Browser.DisplayOidcBrowser\" instance anymore.");
				_disposal_1_5!.Push(disposalScopes);
				transientScopeDisposalLock_1_24.Wait();
				try
				{
					transientScopeDisposal_1_23.AddRange(createdDisposables);
				}
				finally
				{
					transientScopeDisposalLock_1_24.Release();
				}

				// Cached once; later calls share the same Lazy and the same display factory.
				_containerInstanceFieldDisplayOidcBrowser_1_300 =
					containerInstanceVariableDisplayOidcBrowser;
			}
			catch (global::System.Exception owner_1_50)
			{
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
					this,
						  owner_1_50,
						  disposalScopes,
						  createdDisposables);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(
					ref resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(
					ref _disposed_1_0,
						  ref resolutionCounter_1_21,
						  releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_301?.Release();
		}

		_containerInstanceLock_1_301 = null;
		return _containerInstanceFieldDisplayOidcBrowser_1_300!;
	}

	/// <summary>
	/// Returns the single shared LogActivityExporter, built on first use from the cached logger,
	/// developer options and server information.
	/// </summary>
	private global::DeepL.Models.Performance.LogActivityExporter GetContainerInstanceLogActivityExporter_267_0()
	{
		global::System.Collections.Generic.List<
			object
			> createdDisposables = new global::System.Collections.Generic.List<
			object
			>();
		global::System.Collections.Concurrent.ConcurrentStack<
			object
			> disposalScopes = new global::System.Collections.Concurrent.ConcurrentStack<
			object
			>();
		if (_containerInstanceFieldLogActivityExporter_1_302 is not null)
		{
			return _containerInstanceFieldLogActivityExporter_1_302!;
		}
		var containerInstanceLock_1_303 = _containerInstanceLock_1_303;
		containerInstanceLock_1_303?.Wait();
		try
		{
			if (_containerInstanceFieldLogActivityExporter_1_302 is not null)
			{
				return _containerInstanceFieldLogActivityExporter_1_302!;
			}
			if (Disposed_1_2)
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Performance.LogActivityExporter\" instance anymore.");
			try
			{
				global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
				global::DeepL.Utilities.Logging.ILogger local__71__local__0_6555 =
					GetContainerInstanceLogger_34_0();
				global::DeepL.Persistence.DeveloperOptions.DeveloperOptions
					local__72__local__0_39733 =
						GetContainerInstanceDeveloperOptions_66_0();
				// The server information is taken as its concrete type here. Its getter returns
				// the same cached object that CefWrapper receives through an interface.
				global::DeepL.ViewModels.Routing.ServerInformation local__73__local__0_39746 =
					GetContainerInstanceServerInformation_33_0();
				global::DeepL.Models.Performance.LogActivityExporter
					containerInstanceVariableLogActivityExporter =
						new global::DeepL.Models.Performance.LogActivityExporter(
							local__71__local__0_6555,
							local__72__local__0_39733,
							local__73__local__0_39746);
				if (Disposed_1_2)
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Performance.LogActivityExporter\" instance anymore.");
				_disposal_1_5!.Push(disposalScopes);
				transientScopeDisposalLock_1_24.Wait();
				try
				{
					transientScopeDisposal_1_23.AddRange(createdDisposables);
				}
				finally
				{
					transientScopeDisposalLock_1_24.Release();
				}

				// Stored only after the disposal bookkeeping above completes, like every cached
				// field in this class.
				_containerInstanceFieldLogActivityExporter_1_302 =
					containerInstanceVariableLogActivityExporter;
			}
			catch (global::System.Exception owner_1_50)
			{
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
					this,
						  owner_1_50,
						  disposalScopes,
						  createdDisposables);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(
					ref resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(
					ref _disposed_1_0,
						  ref resolutionCounter_1_21,
						  releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_303?.Release();
		}

		_containerInstanceLock_1_303 = null;
		return _containerInstanceFieldLogActivityExporter_1_302!;
	}

	/// <summary>
	/// Returns the single shared TelemetryDataViewModel, which takes no constructor arguments.
	/// </summary>
	private global::DeepL.ViewModels.HiddenMenu.TelemetryDataViewModel GetContainerInstanceTelemetryDataViewModel_268_0()
	{
		global::System.Collections.Generic.List<
			object
			> createdDisposables = new global::System.Collections.Generic.List<
			object
			>();
		global::System.Collections.Concurrent.ConcurrentStack<
			object
			> disposalScopes = new global::System.Collections.Concurrent.ConcurrentStack<
			object
			>();
		if (_containerInstanceFieldTelemetryDataViewModel_1_304 is not null)
		{
			return _containerInstanceFieldTelemetryDataViewModel_1_304!;
		}
		var containerInstanceLock_1_305 = _containerInstanceLock_1_305;
		containerInstanceLock_1_305?.Wait();
		try
		{
			if (_containerInstanceFieldTelemetryDataViewModel_1_304 is not null)
			{
				return _containerInstanceFieldTelemetryDataViewModel_1_304!;
			}
			if (Disposed_1_2)
				throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.TelemetryDataViewModel\" instance anymore.");
			try
			{
				global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
				// Built with no dependencies, yet it still goes through the same disposed checks,
				// counter and lock as the other getters.
				global::DeepL.ViewModels.HiddenMenu.TelemetryDataViewModel
					containerInstanceVariableTelemetryDataViewModel =
						new global::DeepL.ViewModels.HiddenMenu.TelemetryDataViewModel();
				if (Disposed_1_2)
					throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.HiddenMenu.TelemetryDataViewModel\" instance anymore.");
				_disposal_1_5!.Push(disposalScopes);
				transientScopeDisposalLock_1_24.Wait();
				try
				{
					transientScopeDisposal_1_23.AddRange(createdDisposables);
				}
				finally
				{
					transientScopeDisposalLock_1_24.Release();
				}

				// Once assigned, later calls return this instance from the fast path without
				// waiting on the lock.
				_containerInstanceFieldTelemetryDataViewModel_1_304 =
					containerInstanceVariableTelemetryDataViewModel;
			}
			catch (global::System.Exception owner_1_50)
			{
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(
					this,
						  owner_1_50,
						  disposalScopes,
						  createdDisposables);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(
					ref resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(
					ref _disposed_1_0,
						  ref resolutionCounter_1_21,
						  releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_305?.Release();
		}

		// Cleared only after a successful build, so a failed build leaves the lock in place for
		// the next attempt.
		_containerInstanceLock_1_305 = null;
		return _containerInstanceFieldTelemetryDataViewModel_1_304!;
	}
}
