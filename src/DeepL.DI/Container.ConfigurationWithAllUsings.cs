using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Session;
using DeepL.Models.Statistics;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option;
using DeepL.Persistence.TranslationHistory;
using DeepL.Rpc.Statistics;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.DI;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Ipc;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Native;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.UiTest;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.Messages;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Statistics;
using DeepL.Views;
using DeepL.Views.Assistant;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.MainWindow;
using DeepL.Views.SleepMode;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.DI;

[ConstructorChoice(typeof(Utilities.ProcessInfo), typeof(int))]
[ConstructorChoice(typeof(TimeSpan))]
[ImplementationChoice(typeof(ICryptography), typeof(HybridCryptographyAesGcm))]
[ImplementationChoice(typeof(Utilities.Logging.ILogger), typeof(Utilities.Logging.Logger))]
[CreateFunction(typeof(App), "CreateApp")]
[InitializedInstances(
    typeof(InitializeLoginTrigger),
    typeof(CefLibraryLoader),
    typeof(OpenTelemetryPerformanceTransactionManager),
    typeof(ViewModels.Localization.CultureInfoSettingsViewModel),
    typeof(FeatureGatesManager),
    typeof(WakeUpObserver),
    typeof(ViewModels.B2B.BlockUsage.BlockUsageListener),
    typeof(ViewModels.MainWindow.TranslatorShortcutObserver),
    typeof(ViewModels.MainWindow.RewriteShortcutObserver),
    typeof(ViewModels.MainWindow.DocTransShortcutObserver),
    typeof(ViewModels.Notifications.SystemNotificationsListener),
    typeof(OidcNotifier),
    typeof(ViewModels.MainWindow.MainWindowHideAssistantTrigger),
    typeof(NativeMessagingCommunication),
    typeof(NativeMessagingConnectionListener)
)]
[ContainerInstanceImplementationAggregation(typeof(CurrentTextsViewModel))]
[CreateFunction(typeof(IAppRemovalContext), "CreateAppRemovalContext")]
[CreateFunction(typeof(IAbManageChoosers), "CreateAbManageChoosers")]
[CreateFunction(typeof(IInstallationSourceManager), "CreateInstallationSourceManager")]
internal sealed partial class Container
{
}
