/*
 * Displays the speech-not-available view model. Once loaded, it fills in the help-center link and
 * reports that it was opened.
 */
using System.Reactive.Linq;
using System.Windows;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels;
using DeepL.ViewModels.Speech;
using DeepL.Views.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.Speech;

sealed partial class SpeechNotAvailableWindow : Window
{
    public SpeechNotAvailableWindow(
        ISpeechNotAvailableViewModel speechNotAvailableViewModel,
        ICurrentTextsViewModel currentTextsViewModel)
    {
        InitializeComponent();        
        DataContext = speechNotAvailableViewModel;
        // Runs on the first Loaded only. The placeholder in MicrosoftHelpCenterTextBlock is
        // replaced exactly once by a hyperlink bound to the support-center command, before the
        // opened statistic is sent.
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded)).Take(1).Subscribe(_ =>
        {
            MicrosoftHelpCenterTextBlock.ReplacePlaceholderWithHyperlink(currentTextsViewModel.CurrentTexts.install_voice_notAvailable_more,currentTextsViewModel.CurrentTexts.audioHint_footer_microsoftHelpCenter, speechNotAvailableViewModel.VisitMicrosoftSupportCenterCommand);
            speechNotAvailableViewModel.SendOpenedStatistic();
        });
    }
    void CloseWindow_OnClick(object sender, RoutedEventArgs e) => Close();
}
