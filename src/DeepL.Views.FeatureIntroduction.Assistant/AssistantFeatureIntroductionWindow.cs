/*
 * Builds the introduction window in code from its view model: two texts and buttons for settings,
 * OK and close. The window closes itself on the first close signal from the view model, marshalled
 * to the main scheduler. It tells the view model it has been shown once its content has rendered.
 */
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.Helper;

namespace DeepL.Views.FeatureIntroduction.Assistant;

// The assistant's introduction ("select a text, click the icon to translate") over the main window.
public sealed class AssistantFeatureIntroductionWindow : Window
{
    public AssistantFeatureIntroductionWindow(
        IAssistantFeatureIntroductionViewModel viewModel,
        Window parentWindow,
        IHaveMainScheduler haveMainScheduler)
    {
        DataContext = viewModel;
        Owner = parentWindow;
        SizeToContent = SizeToContent.WidthAndHeight;
        // The settings button takes its command from the first part of the settings text. If that
        // part is not a hyperlink part, the command is null and the button does nothing.
        Content = new StackPanel
        {
            Children =
            {
                new TextBlock { Text = viewModel.DescriptionText.ToString(), TextWrapping = TextWrapping.Wrap },
                new TextBlock { Text = viewModel.SettingsText.ToString(), TextWrapping = TextWrapping.Wrap },
                new Button { Command = (viewModel.SettingsText.Parts[0] as UiStringWithHyperLinkPart)?.HyperLinkCommand, Content = viewModel.CurrentTextsViewModel.CurrentTexts.app_settings },
                new Button { Command = viewModel.AcceptCommand, Content = viewModel.CurrentTextsViewModel.CurrentTexts.app_ok },
                new Button { Command = viewModel.CloseCommand, Content = "×" }
            }
        };

        // Take(1) ends the subscription after the first signal, and ObserveOn moves Close onto the
        // UI thread, because the signal may come from any thread.
        var closeSubscription = viewModel.ObserveCloseSignals
            .Take(1)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => Close());
        // Unsubscribes when the window closes any other way, so no signal arrives after Close.
        Closed += (_, _) => closeSubscription.Dispose();
        // ContentRendered is raised once, after the first render, so OnShow runs once per window.
        ContentRendered += (_, _) => viewModel.OnShow();
    }
}
