/*
 * Code-behind for the translate-shortcut page. It binds the injected view model as data context
 * and plays a storyboard each time the view model's current step changes. On first load it stores
 * the practice text box's screen position in the view model's contextual popup request. When the
 * whole text is selected, either by the user or through the select button, the text goes to the
 * view model's select command and the box stops taking focus. Step and load subscriptions share
 * one composite disposable.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.OnboardingWizard.TranslateShortcut;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DeepL.Utilities.Culture;

namespace DeepL.Views.OnboardingWizard.TranslateShortcut;

public partial class OnboardingWizardTranslateShortcutPageControl : IScopeInstance
{
    private readonly CompositeDisposable
        compositeDisposable = new();

    private readonly IOnboardingTranslateShortcutPageViewModel viewModel;
    private readonly ILogger logger;
    private readonly ICurrentCultureInfo currentCultureInfo;

    public OnboardingWizardTranslateShortcutPageControl(
        IOnboardingTranslateShortcutPageViewModel viewModel,
        ILogger logger,
        IHaveMainScheduler haveMainScheduler,
        ICurrentCultureInfo currentCultureInfo)
    {
        InitializeComponent();

        this.viewModel = viewModel;
        this.logger = logger;
        this.currentCultureInfo = currentCultureInfo;

        DataContext = viewModel;

        // The position is read once, at first load, so later window moves do not update the popup
        // request.
        Observable.FromEventPattern<RoutedEventArgs>(this, "Loaded")
            .Take(1)
            .Subscribe(_ =>
            {
                var contextualPopupPosition = TryDetermineContextualPopupPosition();
                if (contextualPopupPosition is not null)
                {
                    // A new request is built with `with`. The fractional coordinates are
                    // truncated, so 120.7 becomes 120, and IsScreenCoordinates marks X and Y as
                    // screen pixels.
                    viewModel.ContextualPopupRequest = viewModel.ContextualPopupRequest with
                    {
                        X = (int)contextualPopupPosition.Value.X,
                        Y = (int)contextualPopupPosition.Value.Y,
                        IsScreenCoordinates = true
                    };
                }
            })
            .DisposeLaterBy(compositeDisposable);

        // ObserveOn moves later step changes onto the main scheduler before storyboards are looked
        // up and started. StartWith runs the handler once immediately, so the starting step's
        // animation plays without waiting for a change.
        viewModel.ObserveProperty(nameof(IOnboardingTranslateShortcutPageViewModel.CurrentStep))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .StartWith("CurrentStep")
            .Subscribe(_ =>
            {
                // Any step without a storyboard maps to null, and no animation starts.
                var animation = viewModel.CurrentStep switch
                {
                    OnboardingTranslateShortcutStep.ShortcutPress => (Storyboard)PageContentGrid.FindResource("ToShortcutPressStoryBoard"),
                    OnboardingTranslateShortcutStep.Replaced => (Storyboard)PageContentGrid.FindResource("ToReplacedStepStoryBoard"),
                    OnboardingTranslateShortcutStep.Translated => (Storyboard)PageContentGrid.FindResource("ToTranslatedStoryBoard"),
                    _ => null
                };

                animation?.Begin();
            })
            .DisposeLaterBy(compositeDisposable);
    }

    private void TextBoxBase_OnSelectionChanged(object sender, RoutedEventArgs e)
    {
        // Only a selection covering the entire text counts, and partial selections are ignored.
        // With empty text, any selection change matches because both lengths are zero.
        if (sender is TextBox textbox &&
            textbox.SelectionLength == textbox.Text.Length)
        {
            viewModel.SelectTextCommand.Execute(textbox.Text);
            textbox.Focusable = false;
        }
    }

    /// <summary>
    /// Focusing first lets SelectAll produce a real selection. That selection raises the
    /// selection-changed handler, which then sends the text.
    /// </summary>
    private void SelectTextButton_OnClick(object sender, RoutedEventArgs e)
    {
        InteractiveTextBox.Focus();
        InteractiveTextBox.SelectAll();
    }

    /// <summary>
    /// Returns the screen point of the text box's leading top corner: the top-right corner for
    /// right-to-left cultures and the top-left corner otherwise. If PointToScreen throws, for
    /// example when the box has no presentation source, the error is logged and null leaves the
    /// request unchanged.
    /// </summary>
    private Point? TryDetermineContextualPopupPosition()
    {
        try
        {
            if (currentCultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
            {
                return InteractiveTextBox.PointToScreen(new Point(InteractiveTextBox.ActualWidth, 0));
            }
            else
            {
                return InteractiveTextBox.PointToScreen(new Point(0, 0));
            }
        }
        catch (Exception ex)
        {
            logger.Error("Could not determine position for contextual popup during onboarding: {Exception}", ex);
            return null;
        }
    }
}
