/*
 * Supplies the main window's view with localized tab titles, a custom-environment marker and
 * commands. Window size, window state and the statistics flag are not stored here but are read
 * from the shared main window state view model. The constructor subscribes to changes in width,
 * window state, threshold and current texts, and each change reruns UpdateTabHeaders to choose
 * full or short labels. Statistics messages go out through PublishEvent, which drops them unless
 * publishing is allowed. Callers use ShowStartDialogsIfNeeded at startup, SignalActivity on user
 * activity, and Dispose to end the title subscription.
 */
using System;
using System.Globalization;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Localization;
using DeepL.Models.Messages;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Settings;
using DeepL.ViewModels.Speech.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow
{
    internal sealed class MainWindowViewModel : ViewModelBase, IMainWindowViewModel
    {
        /// <summary>
        /// Holds the tab-title subscription made in the constructor; Dispose releases it, so later
        /// property changes stop rewriting the titles.
        /// </summary>
        private readonly CompositeDisposable compositeDisposable = new();
        private readonly IVoiceInstallationHandling voiceInstallationHandling;
        private readonly IEventPublisher events;
        private readonly ISessionManager sessionManager;
        private readonly IMainWindowStateViewModel mainWindowStateViewModel;
        private readonly IShrinkModeViewModel shrinkModeViewModel;
        private readonly ISpeechPlayer speechPlayer;
        private readonly ICultures cultures;
        private readonly ISwitchMainWindowPage switchMainWindowPage;
        private readonly IUserConfigurationHandling userConfigurationHandling;
        private readonly IDisplayUserMigrationView displayUserMigrationView;
        private readonly ILogger logger;

        private readonly ICurrentTextsViewModel currentTextsViewModel;
        private readonly ICurrentUser currentUser;

        /// <summary>
        /// Starts empty but is filled during construction, because the StartWith in the
        /// constructor's subscription makes UpdateTabHeaders run once on subscribing.
        /// </summary>
        private string translatorTabTitle = string.Empty;
        public string TranslatorTabTitle
        {
            get => translatorTabTitle;
            // Private setter: only UpdateTabHeaders assigns the titles, and
            // SetAndRaisePropertyChanged notifies the view.
            private set => SetAndRaisePropertyChanged(ref translatorTabTitle, value);
        }

        private string imageTranslatorTabTitle = string.Empty;
        public string ImageTranslatorTabTitle
        {
            get => imageTranslatorTabTitle;
            private set => SetAndRaisePropertyChanged(ref imageTranslatorTabTitle, value);
        }

        private string documentTranslatorTabTitle = string.Empty;
        public string DocumentTranslatorTabTitle
        {
            get => documentTranslatorTabTitle;
            private set => SetAndRaisePropertyChanged(ref documentTranslatorTabTitle, value);
        }

        private string writeTabTitle = string.Empty;
        public string WriteTabTitle
        {
            get => writeTabTitle;
            private set => SetAndRaisePropertyChanged(ref writeTabTitle, value);
        }

        private string historyTabTitle = string.Empty;
        public string HistoryTabTitle
        {
            get => historyTabTitle;
            private set => SetAndRaisePropertyChanged(ref historyTabTitle, value);
        }


        public ICommand WindowClosed { get; }

        /// <summary>
        /// Reads and writes go straight to the shared state view model, so this class keeps no copy
        /// of the flag; PublishEvent checks it before each statistics message.
        /// </summary>
        public bool CanPublishStatistics
        {
            get => mainWindowStateViewModel.CanPublishStatistics;
            set => mainWindowStateViewModel.CanPublishStatistics = value;
        }

        /// <summary>
        /// Also a pass-through, so every view model sharing the state object sees the same boot
        /// flag.
        /// </summary>
        public bool IsBootingUp
        {
            get => mainWindowStateViewModel.IsBootingUp;
            set => mainWindowStateViewModel.IsBootingUp = value;
        }

        public IFileDropAcceptor FileDropAcceptor { get; }

        /// <summary>
        /// True only when the injected settings object implements ICustomSettings; it is fixed at
        /// construction.
        /// </summary>
        public bool ShowCustomEnvironmentIndication { get; }

        public string CustomEnvironmentIndicationColor { get; }

        public ICommand HistoryTabButtonCommand { get; }

        public MainWindowViewModel(IMainWindowViewModelContext mainWindowViewModelContext, IAccountPreferencesHandling accountPreferencesHandling,
                                   IVoiceInstallationHandling voiceInstallationHandling, ICurrentTextsViewModel currentTextsViewModel, IEventAggregator events, ISessionManager sessionManager,  
                                   IFileDropAcceptor fileDropAcceptor, Settings.ISettings settings, IMainWindowStateViewModel mainWindowStateViewModel, IShrinkModeViewModel shrinkModeViewModel, 
                                   ISpeechPlayer speechPlayer, ICultures cultures, ISwitchMainWindowPage switchMainWindowPage, IUserConfigurationHandling userConfigurationHandling, 
                                   IDisplayUserMigrationView displayUserMigrationView, ILogger logger, ICurrentUser currentUser)
        {
            this.events = events;
            this.sessionManager = sessionManager;

            this.currentTextsViewModel = currentTextsViewModel;

            FileDropAcceptor = fileDropAcceptor;

            this.mainWindowStateViewModel = mainWindowStateViewModel;
            this.shrinkModeViewModel = shrinkModeViewModel;
            this.voiceInstallationHandling = voiceInstallationHandling;
            this.speechPlayer = speechPlayer;
            this.cultures = cultures;
            this.switchMainWindowPage = switchMainWindowPage;
            this.userConfigurationHandling = userConfigurationHandling;
            this.displayUserMigrationView = displayUserMigrationView;
            this.logger = logger;
            this.currentUser = currentUser;

            ShowCustomEnvironmentIndication = settings is ICustomSettings;
            // Falls back to an empty string both for ordinary settings and when a custom settings
            // object has a null Color.
            CustomEnvironmentIndicationColor = (settings as ICustomSettings)?.Color ?? "";

            // Closing the window saves its position through the state view model.
            WindowClosed = new SimpleCommand(mainWindowStateViewModel.SaveWindowPosition);
            HistoryTabButtonCommand = new SimpleCommand(ShowHistory);

            // Merges notifications for width, window state and the threshold name, observed on the
            // state view model, with changes to the current texts, so a resize, a maximize or a
            // language switch all rebuild the titles. StartWith adds one value so the titles are
            // set on subscribe rather than staying empty until the first change. The emitted
            // property name is ignored.
            Observable.Merge(mainWindowStateViewModel.ObserveProperty(nameof(mainWindowStateViewModel.Width),
                                                                      nameof(mainWindowStateViewModel.WindowState),
                                                                      nameof(IShrinkModeViewModel.ShrinkModeThreshold))
                                                     .StartWith(nameof(mainWindowStateViewModel.Width)),
                             this.currentTextsViewModel.ObserveProperty(nameof(this.currentTextsViewModel.CurrentTexts)))
                      .Subscribe(_ => UpdateTabHeaders())
                      .DisposeLaterBy(compositeDisposable);
        }

        private void ShowHistory()
        {
            // When History is already the selected tab, nothing is switched and no tab-switch
            // statistic is recorded, so repeated clicks count only once.
            if (mainWindowStateViewModel.SelectedTab != MainWindowTab.History)
            {
                switchMainWindowPage.SwitchPage(MainWindowPage.History);
                mainWindowStateViewModel.PublishTabSwitchAsStatistic(MainWindowTab.History);
            }
        }

        /// <summary>
        /// The single gate for outgoing statistics: when CanPublishStatistics is false the message
        /// is dropped, not queued.
        /// </summary>
        private void PublishEvent(object message)
        {
            if (CanPublishStatistics)
            {
                events.Publish(message);
            }
        }

        public void ShowStartDialogsIfNeeded()
        {
            // Old stored user data is cleared for every user, but only users without an account
            // are shown the migration view.
            if (userConfigurationHandling.HasOldUserInformation)
            {
                logger.Info("Old stored user data detected. Clearing them.");
                userConfigurationHandling.ClearOldUserInformation();

                if (!currentUser.User.UsingAnAccount)
                {
                    logger.Info("Show migration information.");
                    displayUserMigrationView.Show();
                }
            }


            // The startup voice request is consumed: the code is read, then the property is reset
            // to null before resolving, so an unknown language code is also discarded rather than
            // tried again on a later call.
            if (!string.IsNullOrEmpty(voiceInstallationHandling.InstallVoiceAtStartup))
            {
                string languageCode = voiceInstallationHandling.InstallVoiceAtStartup!;
                voiceInstallationHandling.InstallVoiceAtStartup = null;
                // An unresolvable code is ignored without notice; only a resolved culture reaches
                // the speech player.
                if (cultures.TryResolveLanguageCode(languageCode, out CultureInfo? culture))
                {
                    speechPlayer.ResumeDialogsIfAdmin(culture);
                }
            }
        }

        private void UpdateTabHeaders()
        {
            // Full labels are used when the width is strictly above the shrink threshold or the
            // window is maximized, short ones otherwise. Example with a threshold of 800: width
            // 900 gives the full label, width 800 or 700 gives the short one, and width 700 while
            // maximized gives the full one again.
            DocumentTranslatorTabTitle = mainWindowStateViewModel.Width > shrinkModeViewModel.ShrinkModeThreshold || mainWindowStateViewModel.WindowState == WindowStateViewModel.Maximized
                ? currentTextsViewModel.CurrentTexts.main_window_tab_doc_trans_files_simple
                : currentTextsViewModel.CurrentTexts.main_window_tab_doc_trans_files_simple_short;
            WriteTabTitle = mainWindowStateViewModel.Width > shrinkModeViewModel.ShrinkModeThreshold || mainWindowStateViewModel.WindowState == WindowStateViewModel.Maximized
                ? currentTextsViewModel.CurrentTexts.main_window_tab_write
                : currentTextsViewModel.CurrentTexts.main_window_tab_write_short;
            TranslatorTabTitle = mainWindowStateViewModel.Width > shrinkModeViewModel.ShrinkModeThreshold || mainWindowStateViewModel.WindowState == WindowStateViewModel.Maximized
                ? currentTextsViewModel.CurrentTexts.main_window_tab_translator
                : currentTextsViewModel.CurrentTexts.main_window_tab_translator_short;
            // Image and history titles have no short variant, so they change only when the current
            // texts do.
            ImageTranslatorTabTitle = currentTextsViewModel.CurrentTexts.imageTranslation_tabTitle;
            HistoryTabTitle = currentTextsViewModel.CurrentTexts.main_window_tab_history;
        }

        /// <summary>
        /// Both statistic methods go through PublishEvent, so nothing is sent while statistics
        /// publishing is off.
        /// </summary>
        public void PublishClosedStatistic()
        {
            PublishEvent(new ClosedStatistic());
        }

        public void PublishOpenedByDocumentStatistic()
        {
            PublishEvent(new OpenedStatistic()
            {
                Mode = OpenMode.OpenedByDocument,
            });
        }

        /// <summary>
        /// Ends the title subscription; the injected collaborators are not disposed here.
        /// </summary>
        public void Dispose()
        {
            compositeDisposable.Dispose();
        }

        /// <summary>
        /// Forwards the activity signal to the session manager; this class tracks no activity
        /// itself.
        /// </summary>
        public void SignalActivity()
        {
            sessionManager.Signal();
        }
    }
}
