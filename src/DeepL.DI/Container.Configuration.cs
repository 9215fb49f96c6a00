/*
 * Configures the compile-time dependency injection container of the MrMeeseeks.DIE library. The
 * class attributes pick constructors and implementations, declare the public create functions, and
 * list the instances to initialize. The partial class methods supply instances or constructor
 * arguments that the container does not build by plain construction.
 */
using DeepL.DI.Factories;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Ipc;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Program;
using DeepL.Utilities.UiTest;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Settings;
using DeepL.Views;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.SleepMode;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;
using System;
using ZeroInstall.Client;
namespace DeepL.DI
{
    [ContainerInstanceImplementationAggregation(typeof(CurrentTextsViewModel))]
    [ConstructorChoice(typeof(ProcessInfo), typeof(int))]
    [ConstructorChoice(typeof(TimeSpan))]
    [ImplementationChoice(typeof(ILogger), typeof(Logger))]
    [ImplementationChoice(typeof(ICryptography), typeof(HybridCryptographyAesGcm))]
    [CreateFunction(typeof(App), "CreateApp")]
    [CreateFunction(typeof(IAppRemovalContext), "CreateAppRemovalContext")]
    [CreateFunction(typeof(IAbManageChoosers), "CreateAbManageChoosers")]
    [CreateFunction(typeof(IInstallationSourceManager), "CreateInstallationSourceManager")]
    [InitializedInstances(typeof(InitializeLoginTrigger), typeof(CefLibraryLoader), typeof(OpenTelemetryPerformanceTransactionManager), typeof(CultureInfoSettingsViewModel), typeof(FeatureGatesManager), typeof(WakeUpObserver), typeof(BlockUsageListener), typeof(TranslatorShortcutObserver), typeof(RewriteShortcutObserver), typeof(DocTransShortcutObserver), typeof(SystemNotificationsListener), typeof(OidcNotifier), typeof(MainWindowHideAssistantTrigger), typeof(NativeMessagingCommunication), typeof(NativeMessagingConnectionListener))]
    partial class Container
    {
        /// <summary>
        /// The logger config is not constructed directly but produced by the injected factory's
        /// Create call.
        /// </summary>
        ISentryLoggerConfig DIE_Factory_ISentryLoggerConfig(SentryLoggerConfigFactory factory) => factory.Create();
        /// <summary>
        /// Settings are obtained from the IGetSettings provider's Get call, so consumers receive
        /// whatever that provider returns.
        /// </summary>
        ISettings DIE_Factory_ISettings(IGetSettings getSettings) => getSettings.Get();
        /// <summary>
        /// Fills the name constructor parameter of IpcPipeConfig with the program's
        /// ApplicationInstanceId; IProgram itself is resolved by the container.
        /// </summary>
        [UserDefinedConstructorParametersInjection(typeof(IpcPipeConfig))]
        void DIE_ConstrParams_ZeroInstallInstaller(out string name, IProgram program) => name = program.ApplicationInstanceId;
        /// <summary>
        /// The client instance comes from the static Detect member of the ZeroInstall client
        /// library.
        /// </summary>
        IZeroInstallClient DIE_Factory_IZeroInstallClient() => ZeroInstall.Client.ZeroInstallClient.Detect;
        /// <summary>
        /// While a UI test is active the UI-test override container is used, otherwise the normal
        /// one; both are Lazy, so only the chosen one is created.
        /// </summary>
        IAbFlagSystemOverwriteContainer DIE_Factory_IAbFlagSystemOverwriteContainer(IUiTestManager uiTestManager, Lazy<AbFlagSystemOverwriteContainer> normalOverrides, Lazy<UiTestAbFlagSystemOverrideContainer> onlyAOverrides) => uiTestManager.IsUiTestActive ? onlyAOverrides.Value : normalOverrides.Value;
    }
}
