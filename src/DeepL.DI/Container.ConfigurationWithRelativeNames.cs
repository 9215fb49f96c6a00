/*
 * Configures a generated dependency injection container entirely through attributes on an empty
 * partial class. The attributes pick constructors and interface implementations, and expose
 * creation functions for the app and three services. They also list the observers, listeners and
 * managers that are instantiated along with the container. Changing an entry here changes the
 * generated wiring instead of any hand-written code.
 */
using DeepL.Utilities;
using DeepL.Utilities.Logging;
using MrMeeseeks.DIE.Configuration.Attributes;
using System;

namespace DeepL.DI;

// ProcessInfo is built through its constructor taking a single int, and TimeSpan through its
// parameterless constructor because no parameter types follow it. These choices tell the generator
// which overload to use.
[ConstructorChoice(typeof(ProcessInfo), typeof(int))]
[ConstructorChoice(typeof(TimeSpan))]
[ContainerInstanceImplementationAggregation(typeof(MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel))]
[CreateFunction(typeof(Views.App), "CreateApp")]
[CreateFunction(typeof(Views.IAppRemovalContext), "CreateAppRemovalContext")]
[CreateFunction(typeof(Models.ABExperimentation.IAbManageChoosers), "CreateAbManageChoosers")]
[CreateFunction(typeof(Models.App.IInstallationSourceManager), "CreateInstallationSourceManager")]
[ImplementationChoice(typeof(ILogger), typeof(Logger))]
[ImplementationChoice(typeof(Models.Cryptography.ICryptography), typeof(Models.Cryptography.HybridCryptographyAesGcm))]
[InitializedInstances(
    typeof(ViewModels.Oidc.InitializeLoginTrigger),
    typeof(Views.Browser.Initialization.CefLibraryLoader),
    typeof(Utilities.Performance.OpenTelemetryPerformanceTransactionManager),
    typeof(ViewModels.Localization.CultureInfoSettingsViewModel),
    typeof(Models.FeatureGates.FeatureGatesManager),
    typeof(Views.SleepMode.WakeUpObserver),
    typeof(ViewModels.B2B.BlockUsage.BlockUsageListener),
    typeof(ViewModels.MainWindow.TranslatorShortcutObserver),
    typeof(ViewModels.MainWindow.RewriteShortcutObserver),
    typeof(ViewModels.MainWindow.DocTransShortcutObserver),
    typeof(ViewModels.Notifications.SystemNotificationsListener),
    typeof(ViewModels.Oidc.OidcNotifier),
    typeof(ViewModels.MainWindow.MainWindowHideAssistantTrigger),
    typeof(Utilities.BrExt.NativeMessagingCommunication),
    typeof(Models.NativeMessaging.NativeMessagingConnectionListener)
    )]
internal sealed partial class Container;
