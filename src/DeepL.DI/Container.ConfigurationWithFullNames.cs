/*
 * Configures a dependency-injection container entirely through attributes placed on an empty
 * partial class. The attributes aggregate one view model instance, pin constructors for two types,
 * and map two interfaces to concrete implementations. They also name four create functions, for
 * the app, its removal context, the experiment choosers and the installation source manager, and
 * list the types to register as initialized instances.
 */
namespace DeepL.DI;
using System;

using MrMeeseeks.DIE.Configuration.Attributes;


// ProcessInfo is pinned to its constructor taking an int. The logging and cryptography interfaces
// resolve to Logger and HybridCryptographyAesGcm. The InitializedInstances list holds listeners,
// observers, shortcut triggers and startup services such as the browser library loader and the
// feature gates manager.
[ContainerInstanceImplementationAggregation(typeof(MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel))]
[ConstructorChoice(typeof(DeepL.Utilities.ProcessInfo), typeof(int))]
[ConstructorChoice(typeof(System.TimeSpan))]
[ImplementationChoice(typeof(DeepL.Utilities.Logging.ILogger), typeof(DeepL.Utilities.Logging.Logger))]
[ImplementationChoice(typeof(DeepL.Models.Cryptography.ICryptography), typeof(DeepL.Models.Cryptography.HybridCryptographyAesGcm))]
[CreateFunction(typeof(DeepL.Views.App), "CreateApp")]
[CreateFunction(typeof(DeepL.Views.IAppRemovalContext), "CreateAppRemovalContext")]
[CreateFunction(typeof(DeepL.Models.ABExperimentation.IAbManageChoosers), "CreateAbManageChoosers")]
[CreateFunction(typeof(DeepL.Models.App.IInstallationSourceManager), "CreateInstallationSourceManager")]
[InitializedInstances(typeof(DeepL.ViewModels.Oidc.InitializeLoginTrigger),
                      typeof(DeepL.Views.Browser.Initialization.CefLibraryLoader),
                      typeof(DeepL.Utilities.Performance.OpenTelemetryPerformanceTransactionManager),
                      typeof(DeepL.ViewModels.Localization.CultureInfoSettingsViewModel),
                      typeof(DeepL.Models.FeatureGates.FeatureGatesManager),
                      typeof(DeepL.Views.SleepMode.WakeUpObserver),
                      typeof(DeepL.ViewModels.B2B.BlockUsage.BlockUsageListener),
                      typeof(DeepL.ViewModels.MainWindow.TranslatorShortcutObserver),
                      typeof(DeepL.ViewModels.MainWindow.RewriteShortcutObserver),
                      typeof(DeepL.ViewModels.MainWindow.DocTransShortcutObserver),
                      typeof(DeepL.ViewModels.Notifications.SystemNotificationsListener),
                      typeof(DeepL.ViewModels.Oidc.OidcNotifier),
                      typeof(DeepL.ViewModels.MainWindow.MainWindowHideAssistantTrigger),
                      typeof(DeepL.Utilities.BrExt.NativeMessagingCommunication),
                      typeof(DeepL.Models.NativeMessaging.NativeMessagingConnectionListener))]
internal sealed partial class Container {}
