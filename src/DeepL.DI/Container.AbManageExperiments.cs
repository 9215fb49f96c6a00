/*
 * Builds three container-wide instances on first request and caches them: the A/B experiment
 * manager with its persistence, RPC client and lazily resolved helpers, a provider of
 * configuration storages, and a settings getter. Each getter reads its cache field without
 * locking, then waits on its own lock, checks again, checks for disposal, and builds while the
 * shared resolution counter is raised. Created objects are pushed onto the shared disposal stack
 * and transient-scope list before the result is cached. After the first successful build the
 * getter drops its lock field, so later calls read the cached field without locking.
 */
using MrMeeseeks.DIE.Configuration.Attributes;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Configuration;
using DeepL.Models.Cryptography;
using DeepL.Models.Session;
using DeepL.Models.Statistics;
using DeepL.Models.App;
using DeepL.Rpc.ABExperimentation;
using DeepL.Rpc;
using DeepL.Rpc.Channel;
using DeepL.Rpc.Interceptors;
using DeepL.Rpc.Statistics;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Process;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Security;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.UiTest;
using DeepL.Utilities.Url;
using DeepL.Utilities;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Performance;
using DeepL.ViewModels.Preferences;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.TranslationHistory;
using DeepL.ViewModels.Translator;
using MrMeeseeks.DIE;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System;
using System.Xml.Xsl;
using DeepL.Models;
using DeepL.Models.NativeMessaging;
using DeepL.Persistence.ABExperimentation;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option;
using DeepL.Persistence.TranslationHistory;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.SleepMode;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.FileProviders;
using MrMeeseeks.DIE.Configuration;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Text.Json;
using DeepL.Models.B2B;
using DeepL.Models.ContextualPopup;
using DeepL.Models.FeatureGates;
using DeepL.Models.Localization;
using DeepL.Models.Oidc;
using DeepL.Models.TranslationHistory;
using DeepL.Models.Translator;
using DeepL.Models.Write;
using DeepL.Persistence.FeatureGates;
using DeepL.Rpc.Oidc;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Http;
using DeepL.Utilities.Program;
using DeepL.Utilities.Text;
using DeepL.Utilities.WindowsToast;
using DeepL.ViewModels.ContextualPopup;
using DeepL.ViewModels.Write;
using DeepL.Views;
using DeepL.Views.Assistant;
using DeepL.Views.ContextualPopup;
using DeepL.Views.Dialogs;
using DeepL.Views.Helper;
using DeepL.Views.Installer;
using DeepL.Views.Localization;
using DeepL.Views.MainWindow;
using DeepL.Views.OnboardingWizard;
using DeepL.Views.Preferences;
using DeepL.Views.B2B;
using Microsoft.Extensions.DependencyInjection;
namespace DeepL.DI;

[ContainerInstanceImplementationAggregation(typeof(CurrentTextsViewModel))]
[ConstructorChoice(typeof(ProcessInfo), typeof(int))]
[ConstructorChoice(typeof(TimeSpan))]
[ImplementationChoice(typeof(ILogger), typeof(Logger))]
[ImplementationChoice(typeof(ICryptography), typeof(HybridCryptographyAesGcm))]
[CreateFunction(typeof(App), "CreateApp")]
[CreateFunction(typeof(IAppRemovalContext), "CreateAppRemovalContext")]
[CreateFunction(typeof(IAbManageChoosers), "CreateAbManageChoosers")]
[CreateFunction(typeof(IInstallationSourceManager), "CreateInstallationSourceManager")]
[InitializedInstances(
    typeof(InitializeLoginTrigger),
    typeof(CefLibraryLoader),
    typeof(OpenTelemetryPerformanceTransactionManager),
    typeof(CultureInfoSettingsViewModel),
    typeof(FeatureGatesManager),
    typeof(WakeUpObserver), 
    typeof(BlockUsageListener),
    typeof(TranslatorShortcutObserver),
    typeof(RewriteShortcutObserver),
    typeof(DocTransShortcutObserver),
    typeof(SystemNotificationsListener), 
    typeof(OidcNotifier),
    typeof(MainWindowHideAssistantTrigger),
    typeof(NativeMessagingCommunication),
    typeof(NativeMessagingConnectionListener)
    )]

internal sealed partial class Container
{
	/// <summary>
	/// Returns the single AbManageExperiments shared by the container, building its whole
	/// dependency graph on the first call. Container singletons (repository, route configuration,
	/// clock, logger, URL filter, session manager, schedulers owner, app info) come from their own
	/// getters, while the configuration, factories, persistence and RPC objects are created new
	/// here. The metadata provider, chooser list, flag system and overwrite container are wrapped
	/// in Lazy, so they are resolved only when something first reads their Value.
	/// </summary>
	private DeepL.Models.ABExperimentation.AbManageExperiments GetContainerInstanceAbManageExperiments_163_0()
	{
		// Objects created during this resolution collect in these two locals and reach the
		// container's disposal tracking only once construction succeeds; on the fast path below
		// they are dropped unused.
		global::System.Collections.Generic.List<object> local_transientScopeInstances_165 = new global::System.Collections.Generic.List<object>();
		global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_164 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
		// ContainerInstanceProperty Request
		if (!(this._containerInstanceFieldAbManageExperiments_1_210 is null))
		{
			// Lock-free fast path: this method only ever assigns the field a built instance, so
			// any non-null read can be returned without waiting.
			return this._containerInstanceFieldAbManageExperiments_1_210;
		}
		// The lock is copied to a local because the field is set to null after the first
		// successful build; a caller that reads null skips both Wait and Release, while one
		// holding the old reference pairs its Wait and Release on the same object.
		var containerInstanceLock_1_211 = this._containerInstanceLock_1_211;
		containerInstanceLock_1_211?.Wait();
		try
		{
			// Second check inside the lock: a caller that waited while another thread finished the
			// build returns that instance here instead of constructing a second one.
			if (!(this._containerInstanceFieldAbManageExperiments_1_210 is null))
			{
				return this._containerInstanceFieldAbManageExperiments_1_210;
			}
			// Disposal is checked only after both cache checks, so an instance that already exists
			// is still returned from a disposed container, while a first build after disposal
			// throws ObjectDisposedException.
			if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbManageExperiments\" instance anymore.");
			try
			{
				// The counter is raised for the whole build and lowered in the finally block, so
				// it counts resolutions in progress; the lazy and Func factories below raise it
				// again on their own whenever they run.
				global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
				// The configuration object is created new and passed straight to the manager; it
				// is not looked up as a container singleton.
				global::DeepL.Models.ABExperimentation.AbManageExperimentsConfiguration abExperimentsSettings_117_0 = (new global::DeepL.Models.ABExperimentation.AbManageExperimentsConfiguration());
				// The repository is a container singleton, so every consumer of it shares this one
				// instance.
				global::DeepL.Persistence.ABExperimentation.AbExperimentationRepository abExperimentationRepository_118_0 = this.GetContainerInstanceAbExperimentationRepository_299_0();
				// Three separate AbExperimentFactory instances are created in this method: one for
				// the persistence layer, one for the RPC client and one for the manager itself.
				global::DeepL.Models.ABExperimentation.IAbExperimentFactory iAbExperimentFactory_118_0 = (new global::DeepL.Models.ABExperimentation.AbExperimentFactory());
				global::DeepL.Models.ABExperimentation.IAbExperimentationPersistence iAbExperimentationPersistence_108_0 = (new global::DeepL.Persistence.ABExperimentation.AbExperimentationPersistence( abExperimentationRepository_118_0 /* global::DeepL.Persistence.ABExperimentation.IAbExperimentationRepository */, iAbExperimentFactory_118_0 /* global::DeepL.Models.ABExperimentation.IAbExperimentFactory */ ));
				// Route configuration comes from its singleton getter and is handed to the RPC
				// client below.
				global::DeepL.ViewModels.Routing.RouteConfiguration routeConfiguration_309_5 = this.GetContainerInstanceRouteConfiguration_206_0();
				global::DeepL.Models.ABExperimentation.IAbExperimentFactory iAbExperimentFactory_309_5 = (new global::DeepL.Models.ABExperimentation.AbExperimentFactory());
				global::DeepL.Utilities.DateDateTimeSource dateDateTimeSource_116_0 = this.GetContainerInstanceDateDateTimeSource_116_0();
				// Wrapped in Lazy so CreateIMetadataProvider_261_2 runs only on the first Value
				// read, not while the manager is constructed. With this Lazy constructor the
				// factory runs at most once across threads, and an exception it throws is cached
				// and rethrown on every later read.
				global::System.Lazy<global::DeepL.Rpc.IMetadataProvider> lazyIMetadataProvider_108_0 = (new global::System.Lazy<global::DeepL.Rpc.IMetadataProvider>(delegate
				{
					// Each factory keeps its own local collections, because it may run after the
					// outer build has finished; the objects it creates are registered for disposal
					// at the time it runs.
					global::System.Collections.Generic.List<object> local_transientScopeInstances_166 = new global::System.Collections.Generic.List<object>();
					global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_165 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
					// Checked again inside the factory since it can run long after the container
					// was built, possibly after disposal has begun.
					if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.IMetadataProvider\" instance anymore.");
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						// The local collections are passed in so the creation method can record
						// every object it makes for disposal.
						global::DeepL.Rpc.IMetadataProvider iMetadataProvider = this.CreateIMetadataProvider_261_2(local_transientInstances_165/* ConcurrentStack<object> */, local_transientScopeInstances_166/* List<object> */);
						// Checked once more after creation: if disposal began while the provider
						// was being built, the throw leads into the catch block, which hands the
						// new objects to the disposal helper instead of registering them.
						if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.IMetadataProvider\" instance anymore.");
						// The whole local stack is pushed as one entry onto the container's
						// disposal stack before the transient-scope instances are appended to the
						// shared list.
						this._disposal_1_5.Push(local_transientInstances_165);
						// The transient-scope list is shared by all resolutions, so appends are
						// serialized through this lock; Release sits in finally so the lock is not
						// left held if AddRange throws.
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_166);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return iMetadataProvider;
					}
					catch (global::System.Exception exception)
					{
						// On failure, the exception and the partly filled local collections go to
						// the library helper, and whatever it returns is thrown in place of the
						// original exception.
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_165, local_transientScopeInstances_166);
					}
					finally
					{
						// The counter is lowered first and then passed with the disposed flag and
						// release callback to the helper, so the helper already sees this
						// resolution as finished.
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				}));
				// Unlike the Lazy wrappers, this Func builds a new interceptor on every call, and
				// each call pushes its own local stack onto the container's disposal stack.
				global::System.Func<global::DeepL.Utilities.Logging.Severity, global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor> funcGrpcLoggingInterceptor_98_0 = (new global::System.Func<global::DeepL.Utilities.Logging.Severity, global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor>((global::DeepL.Utilities.Logging.Severity severity) =>
				{
					global::System.Collections.Generic.List<object> local_transientScopeInstances_171 = new global::System.Collections.Generic.List<object>();
					global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_170 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
					if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor\" instance anymore.");
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						// The severity supplied by the caller is forwarded unchanged to the
						// creation method.
						global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor grpcLoggingInterceptor = this.CreateGrpcLoggingInterceptor_312_3(severity/* Severity */, local_transientInstances_170/* ConcurrentStack<object> */, local_transientScopeInstances_171/* List<object> */);
						if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor\" instance anymore.");
						this._disposal_1_5.Push(local_transientInstances_170);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_171);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return grpcLoggingInterceptor;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_170, local_transientScopeInstances_171);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				}));
				// Each call wraps the given URL in a fresh channel URL provider and registers it
				// through the same per-call steps as the interceptor factory.
				global::System.Func<global::DeepL.Utilities.Url.IUrl, global::DeepL.Rpc.Channel.IChannelUrlProvider> funcIChannelUrlProvider_111_0 = (new global::System.Func<global::DeepL.Utilities.Url.IUrl, global::DeepL.Rpc.Channel.IChannelUrlProvider>((global::DeepL.Utilities.Url.IUrl iUrl) =>
				{
					global::System.Collections.Generic.List<object> local_transientScopeInstances_173 = new global::System.Collections.Generic.List<object>();
					global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_172 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
					if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Channel.IChannelUrlProvider\" instance anymore.");
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						global::DeepL.Rpc.Channel.IChannelUrlProvider iChannelUrlProvider = this.CreateIChannelUrlProvider_313_3(iUrl/* UtilitiesUrl.IUrl */, local_transientInstances_172/* ConcurrentStack<object> */, local_transientScopeInstances_173/* List<object> */);
						if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Channel.IChannelUrlProvider\" instance anymore.");
						this._disposal_1_5.Push(local_transientInstances_172);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_173);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return iChannelUrlProvider;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_172, local_transientScopeInstances_173);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				}));
				// Produces a new channel observer per call from a URL provider, a TimeSpan and a
				// severity.
				global::System.Func<global::DeepL.Rpc.Channel.IChannelUrlProvider, global::System.TimeSpan, global::DeepL.Utilities.Logging.Severity, global::DeepL.Rpc.Channel.IChannelObserver> funcIChannelObserver_112_0 = (new global::System.Func<global::DeepL.Rpc.Channel.IChannelUrlProvider, global::System.TimeSpan, global::DeepL.Utilities.Logging.Severity, global::DeepL.Rpc.Channel.IChannelObserver>((global::DeepL.Rpc.Channel.IChannelUrlProvider iChannelUrlProvider, global::System.TimeSpan timeSpan, global::DeepL.Utilities.Logging.Severity severity) =>
				{
					global::System.Collections.Generic.List<object> local_transientScopeInstances_175 = new global::System.Collections.Generic.List<object>();
					global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_174 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
					if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Channel.IChannelObserver\" instance anymore.");
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						// The creation method takes severity, timeSpan and provider, the reverse
						// of the Func's parameter order, so any change to either signature must
						// keep this mapping.
						global::DeepL.Rpc.Channel.IChannelObserver iChannelObserver = this.CreateIChannelObserver_314_5(severity/* Severity */, timeSpan/* TimeSpan */, iChannelUrlProvider/* IChannelUrlProvider */, local_transientInstances_174/* ConcurrentStack<object> */, local_transientScopeInstances_175/* List<object> */);
						if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Rpc.Channel.IChannelObserver\" instance anymore.");
						this._disposal_1_5.Push(local_transientInstances_174);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_175);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return iChannelObserver;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_174, local_transientScopeInstances_175);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				}));
				// The logger singleton is shared: it goes to the gRPC context here and to the
				// manager below.
				global::DeepL.Utilities.Logging.Logger logger_34_0 = this.GetContainerInstanceLogger_34_0();
				global::DeepL.Utilities.Logging.UrlLoggingFilter urlLoggingFilter_38_0 = this.GetContainerInstanceUrlLoggingFilter_38_0();
				// The gRPC context receives the clock, the lazy metadata provider and the three
				// factories, so interceptors, URL providers and observers exist only once it calls
				// for them.
				global::DeepL.Rpc.IGrpcClientBaseContext iGrpcClientBaseContext_8_0 = (new global::DeepL.Rpc.GrpcClientBaseContext( dateDateTimeSource_116_0 /* global::DeepL.Utilities.DateDateTimeSource */, lazyIMetadataProvider_108_0 /* global::System.Lazy<global::DeepL.Rpc.IMetadataProvider> */, funcGrpcLoggingInterceptor_98_0 /* global::System.Func<global::DeepL.Utilities.Logging.Severity, global::DeepL.Rpc.Interceptors.GrpcLoggingInterceptor> */, funcIChannelUrlProvider_111_0 /* global::System.Func<global::DeepL.Utilities.Url.IUrl, global::DeepL.Rpc.Channel.IChannelUrlProvider> */, funcIChannelObserver_112_0 /* global::System.Func<global::DeepL.Rpc.Channel.IChannelUrlProvider, global::System.TimeSpan, global::DeepL.Utilities.Logging.Severity, global::DeepL.Rpc.Channel.IChannelObserver> */, logger_34_0 /* global::DeepL.Utilities.Logging.ILogger */, urlLoggingFilter_38_0 /* global::DeepL.Utilities.Logging.IUrlLoggingFilter */ ));
				// The RPC client combines the route configuration singleton, its own factory and
				// the gRPC context.
				global::DeepL.Models.ABExperimentation.IAbExperimentationRpc iAbExperimentationRpc_7_0 = (new global::DeepL.Rpc.ABExperimentation.AbExperimentationRpc( routeConfiguration_309_5 /* global::DeepL.Models.Routing.IRouteConfiguration */, iAbExperimentFactory_309_5 /* global::DeepL.Models.ABExperimentation.IAbExperimentFactory */, iGrpcClientBaseContext_8_0 /* global::DeepL.Rpc.IGrpcClientBaseContext */ ));
				// Pushed onto the local stack so it joins disposal tracking once the build
				// succeeds; if a later step fails, it goes to the disposal helper with the other
				// objects.
				local_transientInstances_164.Push(iAbExperimentationRpc_7_0);
				global::DeepL.Models.ABExperimentation.IAbExperimentFactory iAbExperimentFactory_117_0 = (new global::DeepL.Models.ABExperimentation.AbExperimentFactory());
				// AbManageChoosers receives only a Lazy over the chooser list, so
				// CreateIReadOnlyList_105_2 does not run and no chooser exists until its Value is
				// first read.
				global::DeepL.Models.ABExperimentation.IAbManageChoosers iAbManageChoosers_108_0 = (new global::DeepL.Models.ABExperimentation.AbManageChoosers(new global::System.Lazy<global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>>(delegate
				{
					global::System.Collections.Generic.List<object> local_transientScopeInstances_167 = new global::System.Collections.Generic.List<object>();
					global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_166 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
					if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>\" instance anymore.");
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser> iReadOnlyList = this.CreateIReadOnlyList_105_2(local_transientInstances_166/* ConcurrentStack<object> */, local_transientScopeInstances_167/* List<object> */);
						if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::System.Collections.Generic.IReadOnlyList<global::DeepL.Models.ABExperimentation.IAbExperimentationChooser>\" instance anymore.");
						this._disposal_1_5.Push(local_transientInstances_166);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_167);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return iReadOnlyList;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_166, local_transientScopeInstances_167);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				})/* Lazy<IReadOnlyList<IAbExperimentationChooser>> */));
				// Session manager comes from its singleton getter and is passed directly to the
				// manager.
				global::DeepL.Models.Session.SessionManager sessionManager_311_8 = this.GetContainerInstanceSessionManager_111_0();
				// The flag system is deferred the same way and built by CreateIAbFlagSystem_301_2
				// on first access.
				global::System.Lazy<global::DeepL.Models.ABExperimentation.IAbFlagSystem> lazyIAbFlagSystem_115_0 = (new global::System.Lazy<global::DeepL.Models.ABExperimentation.IAbFlagSystem>(delegate
				{
					global::System.Collections.Generic.List<object> local_transientScopeInstances_169 = new global::System.Collections.Generic.List<object>();
					global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_168 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
					if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.IAbFlagSystem\" instance anymore.");
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						global::DeepL.Models.ABExperimentation.IAbFlagSystem iAbFlagSystem = this.CreateIAbFlagSystem_301_2(local_transientInstances_168/* ConcurrentStack<object> */, local_transientScopeInstances_169/* List<object> */);
						if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.IAbFlagSystem\" instance anymore.");
						this._disposal_1_5.Push(local_transientInstances_168);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_169);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return iAbFlagSystem;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_168, local_transientScopeInstances_169);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				})/* Lazy<IAbFlagSystem> */);
				// The schedulers owner singleton is passed where the manager expects its
				// background scheduler interface.
				global::DeepL.Utilities.Scheduling.AppIndependentSchedulersOwner appIndependentSchedulersOwner_106_0 = this.GetContainerInstanceAppIndependentSchedulersOwner_46_0();
				// App info singleton handed straight to the manager.
				global::DeepL.ViewModels.App.AppInfo appInfo_108_0 = this.GetContainerInstanceAppInfo_45_0();
				// The overwrite container is also lazy and built by
				// CreateIAbFlagSystemOverwriteContainer_302_2 on its first Value read.
				global::System.Lazy<global::DeepL.Models.ABExperimentation.IAbFlagSystemOverwriteContainer> lazyIAbFlagSystemOverwriteContainer_114_0 = (new global::System.Lazy<global::DeepL.Models.ABExperimentation.IAbFlagSystemOverwriteContainer>(delegate
				{
					global::System.Collections.Generic.List<object> local_transientScopeInstances_170 = new global::System.Collections.Generic.List<object>();
					global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_169 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
					if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.IAbFlagSystemOverwriteContainer\" instance anymore.");
					try
					{
						global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
						global::DeepL.Models.ABExperimentation.IAbFlagSystemOverwriteContainer iAbFlagSystemOverwriteContainer = this.CreateIAbFlagSystemOverwriteContainer_302_2(local_transientInstances_169/* ConcurrentStack<object> */, local_transientScopeInstances_170/* List<object> */);
						if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.IAbFlagSystemOverwriteContainer\" instance anymore.");
						this._disposal_1_5.Push(local_transientInstances_169);
						this.transientScopeDisposalLock_1_24.Wait();
						try
						{
							this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_170);
						}
						finally
						{
							this.transientScopeDisposalLock_1_24.Release();
						}
						return iAbFlagSystemOverwriteContainer;
					}
					catch (global::System.Exception exception)
					{
						throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_169, local_transientScopeInstances_170);
					}
					finally
					{
						global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
						global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
					}
				})/* Lazy<IAbFlagSystemOverwriteContainer> */);
				// Arguments follow the manager's constructor order; the three Lazy wrappers are
				// passed unresolved.
				global::DeepL.Models.ABExperimentation.AbManageExperiments abManageExperiments_39_0 = (new global::DeepL.Models.ABExperimentation.AbManageExperiments( abExperimentsSettings_117_0 /* global::DeepL.Models.ABExperimentation.IAbManageExperimentsConfiguration */, iAbExperimentationPersistence_108_0 /* global::DeepL.Models.ABExperimentation.IAbExperimentationPersistence */, iAbExperimentationRpc_7_0 /* global::DeepL.Models.ABExperimentation.IAbExperimentationRpc */, iAbExperimentFactory_117_0 /* global::DeepL.Models.ABExperimentation.IAbExperimentFactory */, iAbManageChoosers_108_0 /* global::DeepL.Models.ABExperimentation.IAbManageChoosers */, sessionManager_311_8 /* global::DeepL.Models.Session.ISessionManager */, logger_34_0 /* global::DeepL.Utilities.Logging.ILogger */, lazyIAbFlagSystem_115_0 /* global::System.Lazy<global::DeepL.Models.ABExperimentation.IAbFlagSystem> */, appIndependentSchedulersOwner_106_0 /* global::DeepL.Utilities.Scheduling.IHaveBackgroundScheduler */, appInfo_108_0 /* global::DeepL.Models.App.IAppInfo */, lazyIAbFlagSystemOverwriteContainer_114_0 /* global::System.Lazy<global::DeepL.Models.ABExperimentation.IAbFlagSystemOverwriteContainer> */ ));
				// The manager is pushed after the RPC client, so it sits above it in the local
				// stack.
				local_transientInstances_164.Push(abManageExperiments_39_0);
				// Last disposal check before the instance becomes visible: a dispose that began
				// during construction makes this throw, and the catch block passes both local
				// stacks to the helper instead of caching.
				if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.ABExperimentation.AbManageExperiments\" instance anymore.");
				// Registration happens before the field is set, so any instance another thread can
				// read is already tracked for disposal.
				this._disposal_1_5.Push(local_transientInstances_164);
				this.transientScopeDisposalLock_1_24.Wait();
				try
				{
					// Appended under the shared lock, like the lazy factories do.
					this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_165);
				}
				finally
				{
					this.transientScopeDisposalLock_1_24.Release();
				}
				// Written while holding the lock; from here on the fast path at the top returns
				// it.
				this._containerInstanceFieldAbManageExperiments_1_210 = abManageExperiments_39_0;
			}
			catch (global::System.Exception exception)
			{
				// A failure leaves the field null and the lock field untouched, so a later call
				// can retry the whole build.
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_164, local_transientScopeInstances_165);
			}
			finally
			{
				// Lowered in finally so failed builds are also removed from the in-progress count.
				global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			// Released in finally so a build that throws does not block callers waiting on the
			// same lock.
			containerInstanceLock_1_211?.Release();
		}

		// Reached only when this call built the instance; an early return from the inner check or
		// an exception skips it. Once cleared, later calls never touch the lock.
		this._containerInstanceLock_1_211 = null/* Reset lock for dispose */;
		/* Needed for lock free read access */
		return this._containerInstanceFieldAbManageExperiments_1_210;
	}

	/// <summary>
	/// Returns the single AppConfigurationStoragesProvider, following the same cached, locked and
	/// disposal-checked steps as the experiment manager getter. Its Storages property is set by
	/// object initializer to the sequence from CreateMultiIEnumerable_303_2.
	/// </summary>
	private DeepL.Models.Configuration.AppConfigurationStoragesProvider GetContainerInstanceAppConfigurationStoragesProvider_164_0()
	{
		// Local collections for this build, dropped unused when the cached instance is returned.
		global::System.Collections.Generic.List<object> local_transientScopeInstances_168 = new global::System.Collections.Generic.List<object>();
		global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_167 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
		// ContainerInstanceProperty Request
		if (!(this._containerInstanceFieldAppConfigurationStoragesProvider_1_212 is null))
		{
			return this._containerInstanceFieldAppConfigurationStoragesProvider_1_212;
		}
		// Copied to a local for the same reason as in the manager getter: the field is cleared
		// after the first build.
		var containerInstanceLock_1_213 = this._containerInstanceLock_1_213;
		containerInstanceLock_1_213?.Wait();
		try
		{
			// Recheck inside the lock so a caller that waited does not build a second provider.
			if (!(this._containerInstanceFieldAppConfigurationStoragesProvider_1_212 is null))
			{
				return this._containerInstanceFieldAppConfigurationStoragesProvider_1_212;
			}
			// Thrown only when no instance exists yet and the container has been disposed.
			if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.AppConfigurationStoragesProvider\" instance anymore.");
			try
			{
				global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
				// The local collections are passed in so any storages the creation method makes
				// are recorded there and registered below in one step.
				global::System.Collections.Generic.IEnumerable<global::DeepL.Models.Configuration.IAppConfigurationStorage> multipleIEnumerable_108_0 = this.CreateMultiIEnumerable_303_2(local_transientInstances_167/* ConcurrentStack<object> */, local_transientScopeInstances_168/* List<object> */);
				DeepL.Models.Configuration.AppConfigurationStoragesProvider appConfigurationStoragesProvider_63_37 = (new DeepL.Models.Configuration.AppConfigurationStoragesProvider
				{
					Storages = multipleIEnumerable_108_0/* IEnumerable<IAppConfigurationStorage> */
				});
				// Checked again after construction; a dispose that began meanwhile sends the new
				// objects to the disposal helper instead of the cache.
				if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Configuration.AppConfigurationStoragesProvider\" instance anymore.");
				this._disposal_1_5.Push(local_transientInstances_167);
				this.transientScopeDisposalLock_1_24.Wait();
				try
				{
					this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_168);
				}
				finally
				{
					this.transientScopeDisposalLock_1_24.Release();
				}
				// Cached only after registration completed; if anything above throws, the field
				// stays null and the next call rebuilds.
				this._containerInstanceFieldAppConfigurationStoragesProvider_1_212 = appConfigurationStoragesProvider_63_37;
			}
			catch (global::System.Exception exception)
			{
				// Same failure handling as the other getters: the helper receives the exception
				// and this build's collections.
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_167, local_transientScopeInstances_168);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			// Released in finally so a failed build does not leave the lock held.
			containerInstanceLock_1_213?.Release();
		}

		// Cleared only after this call built the provider, so later reads skip the lock.
		this._containerInstanceLock_1_213 = null/* Reset lock for dispose */;
		/* Needed for lock free read access */
		return this._containerInstanceFieldAppConfigurationStoragesProvider_1_212;
	}

	/// <summary>
	/// Returns the single GetSettings, built from the app-paths singleton, the settings object
	/// exposed by DIE_Factory_PropertiesSettings and the shared logger, using the same
	/// double-checked lock and disposal checks as the other getters.
	/// </summary>
	private DeepL.ViewModels.Settings.GetSettings GetContainerInstanceGetSettings_165_0()
	{
		global::System.Collections.Generic.List<object> local_transientScopeInstances_169 = new global::System.Collections.Generic.List<object>();
		global::System.Collections.Concurrent.ConcurrentStack<object> local_transientInstances_168 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
		// ContainerInstanceProperty Request
		if (!(this._containerInstanceFieldGetSettings_1_214 is null))
		{
			return this._containerInstanceFieldGetSettings_1_214;
		}
		var containerInstanceLock_1_215 = this._containerInstanceLock_1_215;
		containerInstanceLock_1_215?.Wait();
		try
		{
			// Recheck inside the lock so only one GetSettings is ever cached.
			if (!(this._containerInstanceFieldGetSettings_1_214 is null))
			{
				return this._containerInstanceFieldGetSettings_1_214;
			}
			// Existing instances are returned even after disposal; only a first build throws here.
			if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Settings.GetSettings\" instance anymore.");
			try
			{
				global::System.Threading.Interlocked.Increment(ref this.resolutionCounter_1_21);
				global::DeepL.ViewModels.App.AppSpecificPaths appSpecificPaths_105_0 = this.GetContainerInstanceAppSpecificPaths_87_0();
				// Read from a property on the container instead of a getter or creation method.
				DeepL.ViewModels.Settings.IOriginalSettings iOriginalSettings_32_0 = this.DIE_Factory_PropertiesSettings;
				global::DeepL.Utilities.Logging.Logger logger_34_0 = this.GetContainerInstanceLogger_34_0();
				// Nothing is pushed onto the local stack here; GetSettings itself is held only by
				// the cache field.
				DeepL.ViewModels.Settings.GetSettings getSettings_32_46 = (new DeepL.ViewModels.Settings.GetSettings( appSpecificPaths_105_0 /* DeepL.Models.App.IAppSpecificPaths */, iOriginalSettings_32_0 /* DeepL.ViewModels.Settings.IOriginalSettings */, logger_34_0 /* DeepL.Utilities.Logging.ILogger */));
				if (this.Disposed_1_2) throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.ViewModels.Settings.GetSettings\" instance anymore.");
				this._disposal_1_5.Push(local_transientInstances_168);
				this.transientScopeDisposalLock_1_24.Wait();
				try
				{
					this.transientScopeDisposal_1_23.AddRange(local_transientScopeInstances_169);
				}
				finally
				{
					this.transientScopeDisposalLock_1_24.Release();
				}
				// Set after registration, inside the lock, so the fast path sees only a complete
				// instance.
				this._containerInstanceFieldGetSettings_1_214 = getSettings_32_46;
			}
			catch (global::System.Exception exception)
			{
				// Failure leaves the field null so a later call can retry.
				throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception, local_transientInstances_168, local_transientScopeInstances_169);
			}
			finally
			{
				global::System.Threading.Interlocked.Decrement(ref this.resolutionCounter_1_21);
				global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref this._disposed_1_0, ref this.resolutionCounter_1_21, this.releaseDisposeAsync_1_22);
			}
		}
		finally
		{
			containerInstanceLock_1_215?.Release();
		}

		// Cleared only after this call built the instance, as in the other getters.
		this._containerInstanceLock_1_215 = null/* Reset lock for dispose */;
		/* Needed for lock free read access */
		return this._containerInstanceFieldGetSettings_1_214;
	}

}
/* End Of Class Container */
