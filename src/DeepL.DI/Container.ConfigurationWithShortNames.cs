using System;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.NativeMessaging;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.Views;
using MrMeeseeks.DIE.Configuration.Attributes;
using MrMeeseeks.ResXToViewModelGenerator;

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
    typeof(DeepL.Views.Browser.Initialization.CefLibraryLoader),
    typeof(OpenTelemetryPerformanceTransactionManager),
    typeof(CultureInfoSettingsViewModel),
    typeof(FeatureGatesManager),
    typeof(DeepL.Views.SleepMode.WakeUpObserver),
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
internal sealed partial class Container;
