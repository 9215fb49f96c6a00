/*
 * Hosts the quick-translate tab of the MiniDeepL window. On the first Loaded it fills in the
 * localized error and promotion texts and starts listening to key presses on the hosting window.
 * Those keys are turned into copy, open, replace and language-popup actions on the context's view
 * models. The host drives the nudge through OnShow and OnHide, and must call OnWindowClose to end
 * the key subscription.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using DeepL.Utilities.Constants;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.MiniDeepL;
using DeepL.ViewModels.MiniDeepL.QuickTranslate;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.Views.Helper;
using DeepL.Views.Icons;
using DeepL.Views.MiniDeepL.QuickTranslate.Nudge;
using Key = System.Windows.Input.Key;
using Keyboard = System.Windows.Input.Keyboard;

namespace DeepL.Views.MiniDeepL.QuickTranslate;

public partial class QuickTranslateMiniDeepLPage: UserControl, IMiniDeepLPage
{
    public IMiniDeepLPageViewModel ViewModel { get; }
    
    public string AutomationId => "MiniDeepLWindow_QuickTranslateTab";
    
    public FrameworkElement TabIcon { get; } = new Language();
    
    /// <summary>
    /// Holds the key-down subscription to the window so that OnWindowClose can end it.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = [];

    private readonly IQuickTranslateMiniDeepLPageContext context;
    private readonly DisplayQuickTranslateNudge displayQuickTranslateNudge;

    public QuickTranslateMiniDeepLPage(
        IQuickTranslateMiniDeepLPageContext context,
        DisplayQuickTranslateNudge displayQuickTranslateNudge)
    {
        this.context = context;
        this.displayQuickTranslateNudge = displayQuickTranslateNudge;

        DataContext = context;
        ViewModel = context.PageViewModel;
        
        // Delaying subscription, as this points to the window root element too early
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded)).Take(1)
            .Subscribe(_ =>
            {
                // Because of Take(1), this runs on the first Loaded only. A reload neither
                // refreshes the texts nor attaches a second key handler.
                UpdateTexts();

                // Listen to all key down events that occur on the MiniDeepL window
                var window = Window.GetWindow(this);
                // If the page has no window yet, no shortcuts are wired, and Take(1) means none
                // will be wired later.
                if (window is not null)
                {
                    Observable.FromEventPattern<KeyEventArgs>(window, nameof(KeyDown))
                        .Subscribe(HandleKeyDownEvent)
                        .DisposeLaterBy(compositeDisposable);
                }
            });

        InitializeComponent();
    }
    
    public void OnShow()
    {
        // The nudge appears only when the view model asks for it and the page sits in a window.
        // Otherwise nothing is recorded as shown.
        if (!context.PageViewModel.ShowNudge)
        {
            return;
        }

        var window = Window.GetWindow(this);
        if (window is null)
        {
            return;
        }

        // The view model is told the nudge was shown before the display is queued on the main
        // scheduler.
        context.PageViewModel.OnNudgeShown();
        displayQuickTranslateNudge.Show(window);
    }

    /// <summary>
    /// This is null-safe in DisplayQuickTranslateNudge, so hiding before any nudge was shown does
    /// nothing.
    /// </summary>
    public void OnHide() => displayQuickTranslateNudge.Hide();

    // Filters the target languages by the search text (setting the filter refreshes the list).
    private void TargetLanguageSearch_OnTextChanged(object sender, TextChangedEventArgs e) =>
        CollectionViewSource.GetDefaultView(context.TargetLanguageViewModel.PossibleLanguages).Filter =
            context.TargetLanguageViewModel.TargetLanguageSearchViewModel.LanguageFilter;

    public void OnWindowClose() => compositeDisposable.Dispose();

    /// <summary>
    /// Each shortcut also requires the language dropdown to be closed, so keys pressed while the
    /// dropdown is open are not taken as commands. The exception is Space, which closes the
    /// dropdown. The async actions are started and not awaited.
    /// </summary>
    private void HandleKeyDownEvent(EventPattern<KeyEventArgs> e)
    {
        switch (e.EventArgs.Key)
        {
            // Either Ctrl key counts. For example, Ctrl+C copies if CopyButton is enabled, while a
            // plain C matches no case and is ignored.
            case Key.C when
                CopyButton.IsEnabled && !TargetLanguagesDropdown.IsDropDownOpen &&
                (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)):
                context.CopyViewModel.CopyToClipboardAsync(MiniDeepLQuickTranslateTrigger.KeyboardShortcut);
                break;
            case Key.E when
                OpenDeepLButton.IsEnabled && !TargetLanguagesDropdown.IsDropDownOpen &&
                (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)):
                context.ToWebViewModel.OpenDeepLAppAsync(MiniDeepLQuickTranslateTrigger.KeyboardShortcut);
                break;
            case Key.R when
                ReplaceButton.IsEnabled && !TargetLanguagesDropdown.IsDropDownOpen &&
                (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)):
                context.ReplaceViewModel.ReplaceSourceTextAsync(MiniDeepLQuickTranslateTrigger.KeyboardShortcut);
                break;
            // Enter needs no modifier and triggers the same replace action as Ctrl+R.
            case Key.Enter when
                ReplaceButton.IsEnabled && !TargetLanguagesDropdown.IsDropDownOpen:
                context.ReplaceViewModel.ReplaceSourceTextAsync(MiniDeepLQuickTranslateTrigger.KeyboardShortcut);
                break;
            // Space toggles the popup. The two Space cases test opposite IsDropDownOpen values, so
            // only one of them runs for a given press.
            case Key.Space when !TargetLanguagesDropdown.IsDropDownOpen:
                context.TargetLanguageViewModel.OpenTargetLanguagePopup(MiniDeepLQuickTranslateTrigger.KeyboardShortcut);

                // Focus needed to display the dropdown properly and enable additional keyboard interactions
                TargetLanguagesDropdown.Focus();
                TargetLanguagesDropdown.IsDropDownOpen = true;

                // Set keyboard focus to the first element in the opened popup
                TargetLanguagesDropdown.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                break;
            case Key.Space when TargetLanguagesDropdown.IsDropDownOpen:
                // Unlike the opening branch, this one leaves IsDropDownOpen and focus unchanged
                // and only informs the view model.
                context.TargetLanguageViewModel.CloseTargetLanguagePopup();
                break;
        }
    }

    /// <summary>
    /// This fills placeholders in the localized texts with values and bold runs. It is called once,
    /// from the first Loaded, so later changes to CurrentTexts or MaxTextLength are not shown here.
    /// </summary>
    private void UpdateTexts()
    {
        // Character limit error message

        // Workaround for MaxTextLength not being available, when
        // InitializeComponent is called
        TextTooLongTextBlock.ReplacePlaceholderWithInline(
            context.CurrentTextsViewModel.CurrentTexts.quicktranslate_error_textTooLong,
            new Inline[]
            {
                new Run { Text = context.PageViewModel.MaxTextLength.ToString(), FontWeight = FontWeights.SemiBold },
                new Run
                {
                    Text = context.CurrentTextsViewModel.CurrentTexts.quicktranslate_error_textTooLong_characters,
                    FontWeight = FontWeights.SemiBold
                }
            }
        );

        // Subscription prompts
        TextTooLongPromotionAnonymousTextBlock.ReplacePlaceholderWithBoldText(
            context.CurrentTextsViewModel.CurrentTexts.quicktranslate_error_promotion_anonymous,
            context.CurrentTextsViewModel.CurrentTexts.quicktranslate_error_promotion_anonymous_bold);

        // The trial length replaces {0} in the bold call to action. For example, a TryDeepLProDays
        // of 30 puts "30" in that spot. If the text has no {0}, Replace returns it unchanged.
        var freeCta = context.CurrentTextsViewModel.CurrentTexts.quicktranslate_error_promotion_free_bold.Replace(
            "{0}", AppConstants.TryDeepLProDays.ToString());

        TextTooLongPromotionFreeTextBlock.ReplacePlaceholderWithBoldText(
            context.CurrentTextsViewModel.CurrentTexts.quicktranslate_error_promotion_free,
            freeCta);
    }
}
