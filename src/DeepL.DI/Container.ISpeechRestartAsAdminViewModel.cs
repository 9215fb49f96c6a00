/*
 * Factory methods of the dependency injection Container that build speech dialogs, the close
 * dialog, feature-modal pages, license and experiment models, browser profile readers, HTTP
 * handler delegates and several small view models. Each factory takes the values its caller
 * supplies first, followed by a ConcurrentStack<object> and a List<object> that carry disposal
 * bookkeeping for the current resolution. It fetches shared collaborators through the
 * GetContainerInstance accessors and casts them to the interface types the constructors expect.
 * Some factories push their new object onto the stack and the rest leave both collections
 * untouched. The logging-delegate factory is the only one that opens nested resolutions: its Lazy
 * wrappers check the container's disposed flag, count in-flight resolutions and merge their own
 * disposal collections into the container's under a lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Text.Json;
using System.Threading;
using System.Threading.Channels;
using System.Timers;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DeepL.Models.ABExperimentation;
using DeepL.Models.App;
using DeepL.Models.B2B;
using DeepL.Models.Browser;
using DeepL.Models.Browser.Extensions.Chromium;
using DeepL.Models.Browser.Extensions.Firefox;
using DeepL.Models.Configuration;
using DeepL.Models.Cryptography;
using DeepL.Models.FeatureGates;
using DeepL.Models.Localization;
using DeepL.Models.NativeMessaging;
using DeepL.Models.Performance;
using DeepL.Models.Routing;
using DeepL.Models.Session;
using DeepL.Models.Statistics;
using DeepL.Persistence.DeveloperOptions;
using DeepL.Persistence.FeatureGates;
using DeepL.Persistence.FeatureUsageHistory;
using DeepL.Persistence.Option;
using DeepL.Persistence.TranslationHistory;
using DeepL.Rpc.Interceptors;
using DeepL.Rpc.Statistics;
using DeepL.Utilities;
using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.Culture;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;
using DeepL.Utilities.Process;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Security;
using DeepL.Utilities.Speech;
using DeepL.Utilities.Statsig;
using DeepL.Utilities.WindowsToast;
using DeepL.ViewModels;
using DeepL.ViewModels.About;
using DeepL.ViewModels.About.Licenses;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Assistant;
using DeepL.ViewModels.B2B;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Download;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.Close;
using DeepL.ViewModels.ContextualPopup;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeatureIntroduction;
using DeepL.ViewModels.FeaturesModal;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.HiddenMenu.Audio;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Logging;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.Statistics;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.OnboardingWizard;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Speech;
using DeepL.ViewModels.Speech.Display;
using DeepL.ViewModels.Statistics;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Write;
using DeepL.Views;
using DeepL.Views.About;
using DeepL.Views.Assistant;
using DeepL.Views.B2B;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Download;
using DeepL.Views.Close;
using DeepL.Views.ContextualPopup;
using DeepL.Views.Dialogs;
using DeepL.Views.FeatureIntroduction;
using DeepL.Views.FeaturesModal;
using DeepL.Views.HiddenMenu;
using DeepL.Views.HiddenMenu.Audio;
using DeepL.Views.Installer;
using DeepL.Views.Localization;
using DeepL.Views.MainWindow;
using DeepL.Views.MiniDeepL;
using DeepL.Views.OnboardingWizard;
using DeepL.Views.Oidc;
using DeepL.Views.Ocr;
using DeepL.Views.Preferences;
using DeepL.Views.SleepMode;
using DeepL.Views.Statistics;
using DeepL.Views.Translator;
using DeepL.Views.Write;
using Google.Protobuf;
using Grpc.Net.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using MrMeeseeks.ResXToViewModelGenerator;
using OpenTelemetry.Exporter.OpenTelemetryProtocol.Implementation;
using Polly;
using Tesseract;
namespace DeepL.DI
{
    internal sealed partial class Container : global::MrMeeseeks.DIE.IDisposableRange_0_9, Container.ITransientScope_1_27, global::System.IAsyncDisposable, global::System.IDisposable
    {
        /// <summary>
        /// Builds the restart-as-admin speech view model from the caller's culture and five
        /// collaborators taken from the container accessors. The two disposal collections are
        /// accepted but never used, so the new view model gets no entry on the caller's disposal
        /// stack.
        /// </summary>
        private global::DeepL.ViewModels.Speech.ISpeechRestartAsAdminViewModel CreateISpeechRestartAsAdminViewModel_635_3 (global::System.Globalization.CultureInfo cultureInfo_635_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_635_1, global::System.Collections.Generic.List<object> list_635_2)
        {
            global::DeepL.ViewModels.Localization.Cultures availableCulture_220_4 = GetContainerInstanceCultures_220_0();
            global::DeepL.Views.Localization.CurrentCultureInfo currentCultureInfo_39_5 = GetContainerInstanceCurrentCultureInfo_39_0();
            global::DeepL.ViewModels.Dialogs.DisplayExternalSites displayExternalSites_134_6 = GetContainerInstanceDisplayExternalSites_134_0();
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_40_7 = GetContainerInstanceCurrentTextsViewModel_40_0();
            global::DeepL.Utilities.Events.EventAggregator eventAggregator_61_8 = GetContainerInstanceEventAggregator_61_0();
            // Arguments follow the constructor's order rather than the factory's. The caller's
            // cultureInfo goes first, then the available cultures, then each accessor instance
            // cast to the interface the constructor parameter declares.
            return new global::DeepL.ViewModels.Speech.SpeechRestartAsAdminViewModel(cultureInfo_635_0, availableCulture_220_4, (global::DeepL.Utilities.Culture.ICurrentCultureInfo)currentCultureInfo_39_5, (global::DeepL.ViewModels.Dialogs.Display.IDisplayExternalSites)displayExternalSites_134_6, (global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTextsViewModel_40_7, (global::DeepL.Utilities.Events.IEventPublisher)eventAggregator_61_8);
        }

        /// <summary>
        /// The window's only dependency is the view model the caller passes in. Nothing is fetched
        /// from the container here and nothing is registered for disposal.
        /// </summary>
        private global::DeepL.Views.Speech.SpeechRestartAsAdminWindow CreateSpeechRestartAsAdminWindow_636_3 (global::DeepL.ViewModels.Speech.ISpeechRestartAsAdminViewModel iSpeechRestartAsAdminViewModel_636_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_636_1, global::System.Collections.Generic.List<object> list_636_2)
        {
            return new global::DeepL.Views.Speech.SpeechRestartAsAdminWindow(iSpeechRestartAsAdminViewModel_636_0);
        }

        /// <summary>
        /// Builds the speech install view model for a given display mode and culture. It adds the
        /// speech manager and the logger to the culture, text and event collaborators that the
        /// restart-as-admin view model also uses.
        /// </summary>
        private global::DeepL.ViewModels.Speech.ISpeechInstallViewModel CreateISpeechInstallViewModel_637_4 (global::DeepL.ViewModels.Speech.Display.SpeechInstallViewMode speechInstallViewMode_637_0, global::System.Globalization.CultureInfo cultureInfo_637_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_637_2, global::System.Collections.Generic.List<object> list_637_3)
        {
            global::DeepL.ViewModels.Localization.Cultures availableCulture_220_5 = GetContainerInstanceCultures_220_0();
            global::DeepL.Views.Localization.CurrentCultureInfo currentCultureInfo_39_6 = GetContainerInstanceCurrentCultureInfo_39_0();
            global::DeepL.ViewModels.Dialogs.DisplayExternalSites displayExternalSites_134_7 = GetContainerInstanceDisplayExternalSites_134_0();
            global::DeepL.Utilities.Speech.SpeechManager speechManager_504_8 = GetContainerInstanceSpeechManager_504_0();
            global::DeepL.Utilities.Events.EventAggregator eventAggregator_61_9 = GetContainerInstanceEventAggregator_61_0();
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_40_10 = GetContainerInstanceCurrentTextsViewModel_40_0();
            global::DeepL.Utilities.Logging.Logger logger_34_11 = GetContainerInstanceLogger_34_0();
            // The constructor takes cultureInfo before the view mode, which is the reverse of this
            // method's parameter order. If either signature is reordered, the arguments here must
            // be changed to match.
            var transientScopedISpeechInstallViewModel_11 = new global::DeepL.ViewModels.Speech.SpeechInstallViewModel(cultureInfo_637_1, speechInstallViewMode_637_0, availableCulture_220_5, (global::DeepL.Utilities.Culture.ICurrentCultureInfo)currentCultureInfo_39_6, (global::DeepL.ViewModels.Dialogs.Display.IDisplayExternalSites)displayExternalSites_134_7, (global::DeepL.Utilities.Speech.ISpeechManager)speechManager_504_8, (global::DeepL.Utilities.Events.IEventPublisher)eventAggregator_61_9, (global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTextsViewModel_40_10, (global::DeepL.Utilities.Logging.ILogger)logger_34_11);
            // Registers the new view model on the caller's disposal stack before returning it.
            // This is the difference from the restart-as-admin factory above, which builds its
            // view model without adding any stack entry.
            concurrentStack_637_2.Push(transientScopedISpeechInstallViewModel_11);
            return transientScopedISpeechInstallViewModel_11;
        }

        /// <summary>
        /// Besides its view model, the install window needs the main scheduler. That comes from the
        /// dispatcher scheduler owner accessor, cast to IHaveMainScheduler.
        /// </summary>
        private global::DeepL.Views.Speech.SpeechInstallWindow CreateSpeechInstallWindow_638_3 (global::DeepL.ViewModels.Speech.ISpeechInstallViewModel iSpeechInstallViewModel_638_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_638_1, global::System.Collections.Generic.List<object> list_638_2)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_49_3 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            return new global::DeepL.Views.Speech.SpeechInstallWindow(iSpeechInstallViewModel_638_0, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_49_3);
        }

        /// <summary>
        /// The close dialog view model depends only on the current texts. The disposal parameters
        /// are ignored and nothing is registered.
        /// </summary>
        private global::DeepL.ViewModels.Close.ICloseDialogViewModel CreateICloseDialogViewModel_639_2 (global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_639_0, global::System.Collections.Generic.List<object> list_639_1)
        {
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_40_2 = GetContainerInstanceCurrentTextsViewModel_40_0();
            return new global::DeepL.ViewModels.Close.CloseDialogViewModel((global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTextsViewModel_40_2);
        }

        /// <summary>
        /// Wraps the given close dialog view model in its view. No container lookup happens here.
        /// </summary>
        private global::DeepL.Views.Close.CloseDialogView CreateCloseDialogView_640_3 (global::DeepL.ViewModels.Close.ICloseDialogViewModel iCloseDialogViewModel_640_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_640_1, global::System.Collections.Generic.List<object> list_640_2)
        {
            return new global::DeepL.Views.Close.CloseDialogView(iCloseDialogViewModel_640_0);
        }

        /// <summary>
        /// Feature-modal pages are created from a view model that the caller has already resolved.
        /// This page needs nothing else, so the method is a single constructor call.
        /// </summary>
        private global::DeepL.Views.FeaturesModal.InsertPage CreateInsertPage_647_3 (global::DeepL.ViewModels.FeaturesModal.IInsertPageViewModel iInsertPageViewModel_647_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_647_1, global::System.Collections.Generic.List<object> list_647_2)
        {
            return new global::DeepL.Views.FeaturesModal.InsertPage(iInsertPageViewModel_647_0);
        }

        /// <summary>
        /// Same shape as the insert page: only the caller's view model is passed, and no disposal
        /// entry is added.
        /// </summary>
        private global::DeepL.Views.FeaturesModal.DocumentTranslationPage CreateDocumentTranslationPage_648_3 (global::DeepL.ViewModels.FeaturesModal.IDocumentTranslationPageViewModel iDocumentTranslationPageViewModel_648_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_648_1, global::System.Collections.Generic.List<object> list_648_2)
        {
            return new global::DeepL.Views.FeaturesModal.DocumentTranslationPage(iDocumentTranslationPageViewModel_648_0);
        }

        /// <summary>
        /// The screen capture page also takes the main scheduler from the dispatcher scheduler
        /// owner, as the shortcut and write pages do. The other feature-modal pages take only their
        /// view model.
        /// </summary>
        private global::DeepL.Views.FeaturesModal.ScreenCapturePage CreateScreenCapturePage_649_3 (global::DeepL.ViewModels.FeaturesModal.IScreenCapturePageViewModel iScreenCapturePageViewModel_649_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_649_1, global::System.Collections.Generic.List<object> list_649_2)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_49_3 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            return new global::DeepL.Views.FeaturesModal.ScreenCapturePage(iScreenCapturePageViewModel_649_0, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_49_3);
        }

        /// <summary>
        /// Glossary page: view model only, no container lookups.
        /// </summary>
        private global::DeepL.Views.FeaturesModal.GlossaryPage CreateGlossaryPage_650_3 (global::DeepL.ViewModels.FeaturesModal.IGlossaryPageViewModel iGlossaryPageViewModel_650_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_650_1, global::System.Collections.Generic.List<object> list_650_2)
        {
            return new global::DeepL.Views.FeaturesModal.GlossaryPage(iGlossaryPageViewModel_650_0);
        }

        /// <summary>
        /// The shortcut page, like the screen capture page, gets the main scheduler as its second
        /// constructor argument.
        /// </summary>
        private global::DeepL.Views.FeaturesModal.ShortcutPage CreateShortcutPage_651_3 (global::DeepL.ViewModels.FeaturesModal.IShortcutPageViewModel iShortcutPageViewModel_651_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_651_1, global::System.Collections.Generic.List<object> list_651_2)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_49_3 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            return new global::DeepL.Views.FeaturesModal.ShortcutPage(iShortcutPageViewModel_651_0, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_49_3);
        }

        /// <summary>
        /// Dictionary-and-alternatives page: built from its view model alone.
        /// </summary>
        private global::DeepL.Views.FeaturesModal.DictionaryAndAlternativesPage CreateDictionaryAndAlternativesPage_652_3 (global::DeepL.ViewModels.FeaturesModal.IDictionaryAndAlternativesPageViewModel iDictionaryAndAlternativesPageViewModel_652_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_652_1, global::System.Collections.Generic.List<object> list_652_2)
        {
            return new global::DeepL.Views.FeaturesModal.DictionaryAndAlternativesPage(iDictionaryAndAlternativesPageViewModel_652_0);
        }

        /// <summary>
        /// The write page also needs the main scheduler.
        /// </summary>
        private global::DeepL.Views.FeaturesModal.WritePage CreateWritePage_653_3 (global::DeepL.ViewModels.FeaturesModal.IWritePageViewModel iWritePageViewModel_653_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_653_1, global::System.Collections.Generic.List<object> list_653_2)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_49_3 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            // Unlike the screen capture and shortcut pages, WritePage's constructor takes the
            // scheduler first and the view model second.
            return new global::DeepL.Views.FeaturesModal.WritePage((global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_49_3, iWritePageViewModel_653_0);
        }

        /// <summary>
        /// The empty page is built from its view model alone and is not registered for disposal.
        /// </summary>
        private global::DeepL.Views.FeaturesModal.EmptyPage CreateEmptyPage_654_3 (global::DeepL.ViewModels.FeaturesModal.IEmptyPageViewModel iEmptyPageViewModel_654_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_654_1, global::System.Collections.Generic.List<object> list_654_2)
        {
            return new global::DeepL.Views.FeaturesModal.EmptyPage(iEmptyPageViewModel_654_0);
        }

        /// <summary>
        /// Formality page: view model only.
        /// </summary>
        private global::DeepL.Views.FeaturesModal.FormalityPage CreateFormalityPage_655_3 (global::DeepL.ViewModels.FeaturesModal.IFormalityPageViewModel iFormalityPageViewModel_655_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_655_1, global::System.Collections.Generic.List<object> list_655_2)
        {
            return new global::DeepL.Views.FeaturesModal.FormalityPage(iFormalityPageViewModel_655_0);
        }

        /// <summary>
        /// Builds a license view model purely from the caller's arguments. No container instance is
        /// fetched, and the disposal collections are unused.
        /// </summary>
        private global::DeepL.ViewModels.About.Licenses.ILicenseViewModel CreateILicenseViewModel_661_4 (string scriptUrl_661_0, global::DeepL.ViewModels.About.Licenses.DisplayedLicense displayedLicense_661_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_661_2, global::System.Collections.Generic.List<object> list_661_3)
        {
            // The constructor takes displayedLicense before scriptUrl, reversed from this method's
            // parameters. Both values are passed through with no null or format check here.
            return new global::DeepL.ViewModels.About.Licenses.LicenseViewModel(displayedLicense_661_1, scriptUrl_661_0);
        }

        /// <summary>
        /// Packs the caller's experiment name, group number and overwrite variant into an
        /// AbExperimentOverwrite. It has no container dependencies, and the group number is passed
        /// on without a range check, so zero or negative values reach the constructor as given.
        /// </summary>
        private global::DeepL.Models.ABExperimentation.IAbExperimentOverwrite CreateIAbExperimentOverwrite_666_5 (string experimentName_666_0, int choosersAbExperimentalGroup_666_1, global::DeepL.Utilities.ABExperimentation.AbVariant overwriteExperiment_666_2, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_666_3, global::System.Collections.Generic.List<object> list_666_4)
        {
            return new global::DeepL.Models.ABExperimentation.AbExperimentOverwrite(experimentName_666_0, choosersAbExperimentalGroup_666_1, overwriteExperiment_666_2);
        }

        /// <summary>
        /// Resolving the theming interface returns the object from
        /// GetContainerInstanceUiThemingViewModel_139_0 instead of constructing one. Because
        /// nothing new is built, nothing is pushed onto the caller's disposal stack.
        /// </summary>
        private global::DeepL.ViewModels.Theming.IUiThemingViewModel CreateIUiThemingViewModel_690_2 (global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_690_0, global::System.Collections.Generic.List<object> list_690_1)
        {
            return GetContainerInstanceUiThemingViewModel_139_0();
        }

        /// <summary>
        /// Builds a target-language entry from an existing CultureViewModel and an enabled flag.
        /// Both come from the caller, and the container supplies nothing.
        /// </summary>
        private global::DeepL.ViewModels.Localization.ITargetLanguageViewModel CreateITargetLanguageViewModel_697_4 (global::DeepL.ViewModels.Localization.CultureViewModel cultureViewModel_697_0, bool isEnabled_697_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_697_2, global::System.Collections.Generic.List<object> list_697_3)
        {
            return new global::DeepL.ViewModels.Localization.TargetLanguageViewModel(cultureViewModel_697_0, isEnabled_697_1);
        }

        /// <summary>
        /// Creates a reader for one Chromium profile directory. The caller's path is handed over
        /// unchecked, together with the file system and logger from the container accessors.
        /// </summary>
        private global::DeepL.Models.Browser.Extensions.Chromium.IChromiumPreferencesReader CreateIChromiumPreferencesReader_699_3 (string profilePath_699_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_699_1, global::System.Collections.Generic.List<object> list_699_2)
        {
            global::DeepL.Utilities.FileSystem.FileSystem fileSystem_106_3 = GetContainerInstanceFileSystem_106_0();
            global::DeepL.Utilities.Logging.Logger logger_34_4 = GetContainerInstanceLogger_34_0();
            return new global::DeepL.Models.Browser.Extensions.Chromium.ChromiumPreferencesReader(profilePath_699_0, (global::DeepL.Utilities.FileSystem.IFileSystem)fileSystem_106_3, (global::DeepL.Utilities.Logging.ILogger)logger_34_4);
        }

        /// <summary>
        /// Same wiring as the Chromium reader, but for the Firefox extension config. The path comes
        /// from the caller, and the file system and logger come from the container.
        /// </summary>
        private global::DeepL.Models.Browser.Extensions.Firefox.IFirefoxExtensionConfigReader CreateIFirefoxExtensionConfigReader_700_3 (string profilePath_700_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_700_1, global::System.Collections.Generic.List<object> list_700_2)
        {
            global::DeepL.Utilities.FileSystem.FileSystem fileSystem_106_3 = GetContainerInstanceFileSystem_106_0();
            global::DeepL.Utilities.Logging.Logger logger_34_4 = GetContainerInstanceLogger_34_0();
            return new global::DeepL.Models.Browser.Extensions.Firefox.FirefoxExtensionConfigReader(profilePath_700_0, (global::DeepL.Utilities.FileSystem.IFileSystem)fileSystem_106_3, (global::DeepL.Utilities.Logging.ILogger)logger_34_4);
        }

        /// <summary>
        /// Builds the HTTP logging delegate around the caller's next handler and severity. The
        /// redactor is created fresh for each call and receives Lazy wrappers, so the identity and
        /// app-info objects are not resolved when the delegate is built.
        /// </summary>
        private global::DeepL.Rpc.Interceptors.HttpClientLoggingDelegate CreateHttpClientLoggingDelegate_703_4 (global::DeepL.Utilities.Logging.Severity severity_703_0, global::System.Net.Http.HttpMessageHandler httpMessageHandler_703_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_703_2, global::System.Collections.Generic.List<object> list_703_3)
        {
            global::DeepL.Rpc.Interceptors.TraceDataBuffer traceDataBuffer_554_3 = GetContainerInstanceTraceDataBuffer_554_0();
            // Each Lazy body runs a nested resolution with its own fresh disposal collections. A
            // Lazy<T> built from a Func uses ExecutionAndPublication mode, so the body runs at
            // most once per Lazy. Any exception it throws, including the ObjectDisposedException
            // below, is cached and rethrown on every later Value read.
            global::System.Lazy<global::DeepL.Models.Oidc.Api.ICurrentIdentity> lazyICurrentIdentity_3 = new global::System.Lazy<global::DeepL.Models.Oidc.Api.ICurrentIdentity>(() =>
            {
                // Both collections are local to this resolution. If creation fails, they can be
                // handed to the dispose helper without having been merged into the container's
                // shared collections.
                global::System.Collections.Generic.List<object> transientScopeDisposal_1 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> disposal_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                // This first check sits outside the try. A resolution against an already disposed
                // container therefore throws before resolutionCounter_1_21 is incremented, and the
                // release helper in finally is not called.
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                }

                try
                {
                    // The increment marks a resolution as in flight before anything is created.
                    // The matching decrement in finally runs whether creation succeeds or throws,
                    // so after each attempt the counter returns to its earlier value.
                    _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    global::DeepL.Models.Oidc.Api.ICurrentIdentity transientScoped_1 = CreateICurrentIdentity_334_2(disposal_1, transientScopeDisposal_1);
                    // The flag is checked again because the container may have been disposed while
                    // CreateICurrentIdentity_334_2 was running. Throwing here lands in the catch
                    // below, so the new identity and anything it pushed are cleaned up through the
                    // local collections instead of being added to the container's.
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.Oidc.Api.ICurrentIdentity\" instance anymore.");
                    }

                    // On success, the entire local disposal stack is pushed onto _disposal_1_5 as
                    // a single entry. The container thus holds one stack per nested resolution
                    // rather than the individual objects.
                    _disposal_1_5.Push(disposal_1);
                    // transientScopeDisposalLock_1_24 guards the shared
                    // transientScopeDisposal_1_23 while this resolution's entries are appended.
                    // The Release in finally frees the lock even if AddRange throws.
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientScopeDisposal_1);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    return transientScoped_1;
                }
                catch (global::System.Exception exception_1)
                {
                    // Any failure, including the ObjectDisposedException from the second check, is
                    // passed with both local collections to DisposeExceptionHandlingSyncOnly_0_19.
                    // The exception that helper returns is the one thrown to the code reading
                    // Value.
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_1, disposal_1, transientScopeDisposal_1);
                }
                finally
                {
                    // After the decrement, ReleaseDisposeAsync_0_21 receives _disposed_1_0 and the
                    // updated counter by reference, along with releaseDisposeAsync_1_22. This
                    // happens after every attempt, whether it succeeded or failed.
                    _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            });
            // The app-info Lazy repeats the identity Lazy step for step, with CreateIAppInfo_269_2
            // as the creation call. Keep the two bodies aligned when changing either of them.
            global::System.Lazy<global::DeepL.Models.App.IAppInfo> lazyIAppInfo_3 = new global::System.Lazy<global::DeepL.Models.App.IAppInfo>(() =>
            {
                global::System.Collections.Generic.List<object> transientScopeDisposal_1 = new global::System.Collections.Generic.List<object>();
                global::System.Collections.Concurrent.ConcurrentStack<object> disposal_1 = new global::System.Collections.Concurrent.ConcurrentStack<object>();
                if (Disposed_1_2)
                {
                    throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                }

                try
                {
                    _ = global::System.Threading.Interlocked.Increment(ref resolutionCounter_1_21);
                    global::DeepL.Models.App.IAppInfo transientScoped_1 = CreateIAppInfo_269_2(disposal_1, transientScopeDisposal_1);
                    if (Disposed_1_2)
                    {
                        throw new global::System.ObjectDisposedException("global::DeepL.DI.Container", "[DIE] This scope \"global::DeepL.DI.Container\" is already disposed, so it can't create a \"global::DeepL.Models.App.IAppInfo\" instance anymore.");
                    }

                    _disposal_1_5.Push(disposal_1);
                    transientScopeDisposalLock_1_24.Wait();
                    try
                    {
                        transientScopeDisposal_1_23.AddRange(transientScopeDisposal_1);
                    }
                    finally
                    {
                        _ = transientScopeDisposalLock_1_24.Release();
                    }

                    return transientScoped_1;
                }
                catch (global::System.Exception exception_1)
                {
                    throw global::MrMeeseeks.DIE.DisposeUtility_0_0.DisposeExceptionHandlingSyncOnly_0_19(this, exception_1, disposal_1, transientScopeDisposal_1);
                }
                finally
                {
                    _ = global::System.Threading.Interlocked.Decrement(ref resolutionCounter_1_21);
                    global::MrMeeseeks.DIE.DisposeUtility_0_0.ReleaseDisposeAsync_0_21(ref _disposed_1_0, ref resolutionCounter_1_21, releaseDisposeAsync_1_22);
                }
            });
            // The Redactor is new for each delegate and is not pushed for disposal. It holds the
            // two Lazy objects, so the nested resolutions above run only if it reads their Value.
            global::DeepL.Models.Redact.IRedactor redactor_347_5 = new global::DeepL.Models.Redact.Redactor(lazyICurrentIdentity_3, lazyIAppInfo_3);
            global::DeepL.Utilities.Logging.Logger logger_34_6 = GetContainerInstanceLogger_34_0();
            global::DeepL.Utilities.Environment.RunMode runMode_162_7 = GetContainerInstanceRunMode_162_0();
            global::DeepL.ViewModels.Routing.ServerInformation serverInformation_33_8 = GetContainerInstanceServerInformation_33_0();
            // The constructor takes the handler before the severity, the reverse of the factory's
            // parameters. The trace buffer, logger, run mode and server information come from the
            // container accessors.
            var transientScopedHttpClientLoggingDelegate_8 = new global::DeepL.Rpc.Interceptors.HttpClientLoggingDelegate(httpMessageHandler_703_1, severity_703_0, (global::DeepL.Rpc.Interceptors.ITraceDataBuffer)traceDataBuffer_554_3, redactor_347_5, (global::DeepL.Utilities.Logging.ILogger)logger_34_6, (global::DeepL.Utilities.Environment.IRunMode)runMode_162_7, (global::DeepL.Models.Routing.IServerInformation)serverInformation_33_8);
            // The delegate itself goes onto the caller's disposal stack. The Redactor and the
            // Lazy-created objects tracked in the nested collections are not part of this push.
            concurrentStack_703_2.Push(transientScopedHttpClientLoggingDelegate_8);
            return transientScopedHttpClientLoggingDelegate_8;
        }

        /// <summary>
        /// The user-agent delegate needs only the caller's string and next handler. Its constructor
        /// takes the handler first, and the result is registered on the caller's disposal stack.
        /// </summary>
        private global::DeepL.Rpc.Interceptors.HttpClientCustomUserAgentDelegate CreateHttpClientCustomUserAgentDelegate_704_4 (string userAgent_704_0, global::System.Net.Http.HttpMessageHandler httpMessageHandler_704_1, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_704_2, global::System.Collections.Generic.List<object> list_704_3)
        {
            var transientScopedHttpClientCustomUserAgentDelegate_3 = new global::DeepL.Rpc.Interceptors.HttpClientCustomUserAgentDelegate(httpMessageHandler_704_1, userAgent_704_0);
            concurrentStack_704_2.Push(transientScopedHttpClientCustomUserAgentDelegate_3);
            return transientScopedHttpClientCustomUserAgentDelegate_3;
        }

        /// <summary>
        /// The access-token delegate takes the current identity directly from
        /// GetContainerInstanceCurrentIdentity_76_0. By contrast, the logging delegate obtains
        /// ICurrentIdentity lazily through CreateICurrentIdentity_334_2 in a nested resolution.
        /// </summary>
        private global::DeepL.Rpc.Interceptors.HttpClientAccessTokenDelegate CreateHttpClientAccessTokenDelegate_705_3 (global::System.Net.Http.HttpMessageHandler httpMessageHandler_705_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_705_1, global::System.Collections.Generic.List<object> list_705_2)
        {
            global::DeepL.Models.Oidc.CurrentIdentity currentIdentity_76_3 = GetContainerInstanceCurrentIdentity_76_0();
            var transientScopedHttpClientAccessTokenDelegate_3 = new global::DeepL.Rpc.Interceptors.HttpClientAccessTokenDelegate(httpMessageHandler_705_0, (global::DeepL.Models.Oidc.Api.ICurrentIdentity)currentIdentity_76_3);
            // Registered on the caller's disposal stack, the same as the other two HTTP delegates.
            concurrentStack_705_1.Push(transientScopedHttpClientAccessTokenDelegate_3);
            return transientScopedHttpClientAccessTokenDelegate_3;
        }

        /// <summary>
        /// The audio hidden-menu view takes its view model plus the main scheduler from the
        /// dispatcher scheduler owner.
        /// </summary>
        private global::DeepL.Views.HiddenMenu.Audio.HiddenMenuAudioView CreateHiddenMenuAudioView_715_3 (global::DeepL.ViewModels.HiddenMenu.Audio.IHiddenMenuAudioViewModel iHiddenMenuAudioViewModel_715_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_715_1, global::System.Collections.Generic.List<object> list_715_2)
        {
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_49_3 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            return new global::DeepL.Views.HiddenMenu.Audio.HiddenMenuAudioView(iHiddenMenuAudioViewModel_715_0, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_49_3);
        }

        /// <summary>
        /// Builds a download entry from the caller's file name, source and byte count. totalBytes
        /// is passed through unchecked, so a zero or negative count reaches the view model
        /// unchanged.
        /// </summary>
        private global::DeepL.ViewModels.Browser.Download.IWebViewDownloadViewModel CreateIWebViewDownloadViewModel_726_5 (string fileName_726_0, global::DeepL.ViewModels.Browser.Download.DownloadSource downloadSource_726_1, long totalBytes_726_2, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_726_3, global::System.Collections.Generic.List<object> list_726_4)
        {
            global::DeepL.Utilities.Events.EventAggregator eventAggregator_61_5 = GetContainerInstanceEventAggregator_61_0();
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_40_6 = GetContainerInstanceCurrentTextsViewModel_40_0();
            global::DeepL.ViewModels.MainWindow.ManageMainWindow manageMainWindow_51_7 = GetContainerInstanceManageMainWindow_51_0();
            global::DeepL.Utilities.FileSystem.FileSystem fileSystem_106_8 = GetContainerInstanceFileSystem_106_0();
            global::DeepL.Utilities.Logging.Logger logger_34_9 = GetContainerInstanceLogger_34_0();
            // A new ProcessHelper is built for each download view model from the file system and
            // logger. It is not pushed onto the disposal stack.
            global::DeepL.Utilities.Process.IProcessHelper iProcessHelper_10 = new global::DeepL.Utilities.Process.ProcessHelper((global::DeepL.Utilities.FileSystem.IFileSystem)fileSystem_106_8, (global::DeepL.Utilities.Logging.ILogger)logger_34_9);
            // The ManageMainWindow instance is passed in as IDisplayMainWindow, and the view model
            // receives the event aggregator as IEventPublisher.
            return new global::DeepL.ViewModels.Browser.Download.WebViewDownloadViewModel(fileName_726_0, downloadSource_726_1, totalBytes_726_2, (global::DeepL.Utilities.Events.IEventPublisher)eventAggregator_61_5, (global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTextsViewModel_40_6, (global::DeepL.ViewModels.MainWindow.Display.IDisplayMainWindow)manageMainWindow_51_7, iProcessHelper_10);
        }

        /// <summary>
        /// Builds a culture view model for a caller-supplied CultureInfo, with the available
        /// cultures, the texts and the main scheduler taken from the container.
        /// </summary>
        private global::DeepL.ViewModels.Localization.CultureViewModel CreateCultureViewModel_727_3 (global::System.Globalization.CultureInfo cultureInfo_727_0, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_727_1, global::System.Collections.Generic.List<object> list_727_2)
        {
            global::DeepL.ViewModels.Localization.Cultures availableCulture_220_4 = GetContainerInstanceCultures_220_0();
            global::MrMeeseeks.ResXToViewModelGenerator.CurrentTextsViewModel currentTextsViewModel_40_5 = GetContainerInstanceCurrentTextsViewModel_40_0();
            global::DeepL.Views.Scheduling.DispatcherSchedulerOwner dispatcherSchedulerOwner_49_6 = GetContainerInstanceDispatcherSchedulerOwner_49_0();
            var transientScopedCultureViewModel_6 = new global::DeepL.ViewModels.Localization.CultureViewModel(cultureInfo_727_0, availableCulture_220_4, (global::MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel)currentTextsViewModel_40_5, (global::DeepL.Utilities.Scheduling.IHaveMainScheduler)dispatcherSchedulerOwner_49_6);
            // The new culture view model is pushed onto the caller's disposal stack before being
            // returned.
            concurrentStack_727_1.Push(transientScopedCultureViewModel_6);
            return transientScopedCultureViewModel_6;
        }

        /// <summary>
        /// Resolving the file-source image text detector returns the Tesseract text detector from
        /// its container accessor. Nothing is constructed and nothing is pushed for disposal.
        /// </summary>
        private global::DeepL.ViewModels.Ocr.Display.IImageTextDetector<global::DeepL.ViewModels.Ocr.Display.FileImageTextDetectorSource> CreateIImageTextDetector_728_2 (global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_728_0, global::System.Collections.Generic.List<object> list_728_1)
        {
            return GetContainerInstanceTesseractTextDetector_741_0();
        }

        /// <summary>
        /// Speaking is built entirely from caller values. That includes the SpeechManager, which
        /// arrives as a parameter here instead of coming from
        /// GetContainerInstanceSpeechManager_504_0.
        /// </summary>
        private global::DeepL.Utilities.Speech.Speaking CreateSpeaking_729_5 (global::System.Speech.Synthesis.Prompt prompt_729_0, string selectedText_729_1, global::DeepL.Utilities.Speech.SpeechManager speechManager_729_2, global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_729_3, global::System.Collections.Generic.List<object> list_729_4)
        {
            // The constructor order is manager, text, prompt, which is the reverse of this
            // method's parameters.
            return new global::DeepL.Utilities.Speech.Speaking(speechManager_729_2, selectedText_729_1, prompt_729_0);
        }

        /// <summary>
        /// The statistics sender depends only on the event aggregator, passed as IEventPublisher,
        /// and is not registered for disposal.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender CreateMiniDeepLStatisticsSender_750_2 (global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_750_0, global::System.Collections.Generic.List<object> list_750_1)
        {
            global::DeepL.Utilities.Events.EventAggregator eventAggregator_61_2 = GetContainerInstanceEventAggregator_61_0();
            return new global::DeepL.ViewModels.MiniDeepL.Statistics.MiniDeepLStatisticsSender((global::DeepL.Utilities.Events.IEventPublisher)eventAggregator_61_2);
        }

        /// <summary>
        /// The onboarding variant is wired exactly like the sender above: one event publisher and
        /// no disposal entry.
        /// </summary>
        private global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender CreateOnboardingMiniDeepLStatisticsSender_751_2 (global::System.Collections.Concurrent.ConcurrentStack<object> concurrentStack_751_0, global::System.Collections.Generic.List<object> list_751_1)
        {
            global::DeepL.Utilities.Events.EventAggregator eventAggregator_61_2 = GetContainerInstanceEventAggregator_61_0();
            return new global::DeepL.ViewModels.MiniDeepL.Statistics.OnboardingMiniDeepLStatisticsSender((global::DeepL.Utilities.Events.IEventPublisher)eventAggregator_61_2);
        }
    }
}
