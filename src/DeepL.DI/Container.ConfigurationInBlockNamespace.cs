using System;
using MrMeeseeks.DIE.Configuration.Attributes;
using DeepL.Utilities.Logging;
using DeepL.Models.Cryptography;
using DeepL.Views;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Models.ABExperimentation;
using DeepL.Utilities;
using DeepL.ViewModels.Localization;
using DeepL.Utilities.Performance;
using DeepL.Models.FeatureGates;
using DeepL.Views.SleepMode;
using DeepL.Views.Browser.Initialization;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.Utilities.BrExt;
using DeepL.Models.NativeMessaging;

namespace DeepL.DI
{
    [ContainerInstanceImplementationAggregation(typeof(CurrentTextsViewModel))]
    [ConstructorChoice(typeof(ProcessInfo), typeof(int))]
    [ConstructorChoice(typeof(TimeSpan))]
    [ImplementationChoice(typeof(ILogger), typeof(Logger))]
    [ImplementationChoice(typeof(ICryptography), typeof(HybridCryptographyAesGcm))]
    [CreateFunction(typeof(App), "CreateApp")]
    [CreateFunction(typeof(DeepL.Views.IAppRemovalContext), "CreateAppRemovalContext")]
    [CreateFunction(typeof(DeepL.Models.ABExperimentation.IAbManageChoosers), "CreateAbManageChoosers")]
    [CreateFunction(typeof(DeepL.Models.App.IInstallationSourceManager), "CreateInstallationSourceManager")]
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

        typeof(NativeMessagingConnectionListener))]
    internal sealed partial class Container
    {

    }
}
