/*
 * Builds the Translator tab: it places the logout banner, sets the context as DataContext, and
 * hosts the browser only when CEF initialized without error. The first Loaded binds the browser to
 * its window and starts redrawing the promotion and CEF-error texts on each language or link-text
 * change. The first showing with the banner visible sends the banner's display statistic.
 */
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Helper;
using DeepL.Views.Oidc;
using DeepL.Views.Translator.Browser;
using DeepL.Views.Ui.Themes;

namespace DeepL.Views.Translator;

// The Translator tab: the translator page's browser under the promotion banner (built like the Document tab's view).
public partial class WebView : UserControl, IContainerInstance
{
    /// <summary>
    /// Kept for UpdateTexts, which reads the texts and promotion view models from it.
    /// </summary>
    private readonly IWebViewContext context;

    public WebView(
        IWebViewContext context,
        IHaveMainScheduler haveMainScheduler,
        ICefWrapper cefWrapper,
        TextTranslatorDeepLBrowser textTranslatorDeepLBrowser,
        Func<InvoluntarilyLogoutBanner> involuntarilyLogoutBannerFactory,
        IAppSpecificResourcesProvider appSpecificResourcesProvider)
    {
        this.context = context;

        InitializeComponent();

        InvoluntarilyLogoutBannerPlaceholder.Content = involuntarilyLogoutBannerFactory();
        DataContext = context;

        // When CEF is not initialized or reports an error, the host stays empty, while the CEF
        // error text is still filled in by UpdateTexts.
        if (cefWrapper is { IsInitialized: true, IsError: false })
        {
            TextTranslatorWebViewHost.Child = textTranslatorDeepLBrowser;

            // Only the first Loaded counts; if Window.GetWindow finds no window at that moment,
            // the browser is not bound.
            this.FromEventPattern<RoutedEventArgs>("Loaded")
                .Take(1)
                .Select(_ => Window.GetWindow(this))
                .Where(window => window != null)
                .Cast<Window>()
                .Subscribe(window => textTranslatorDeepLBrowser.OnBoundToWindow(window, TextTranslatorWebViewHost));
        }

        this.FromEventPattern<RoutedEventArgs>("Loaded")
            .Take(1)
            .Subscribe(_ =>
            {
                // StartWith fills the texts once right away; after that, a change to either
                // property redraws both texts on the main scheduler.
                context.CurrentTextsViewModel.ObserveProperty(nameof(context.CurrentTextsViewModel.CurrentTexts)).SelectUnit()
                    .Merge(context.PromotionViewModel.ObserveProperty(nameof(context.PromotionViewModel.PromotionHyperlinkText)).SelectUnit())
                    .StartWith(System.Reactive.Unit.Default)
                    .ObserveOn(haveMainScheduler.MainScheduler)
                    .Subscribe(_ => UpdateTexts())
                    .DisposeLaterByWindowClose(this);
            });

        // Example: if the view is shown once with the banner hidden, nothing is sent and the
        // stream keeps waiting. The next showing with the banner visible sends the statistic, and
        // Take(1) then ends the stream.
        this.FromEventPattern<DependencyPropertyChangedEventArgs>("IsVisibleChanged")
            .Where(_ => IsVisible)
            .Where(_ => context.PromotionViewModel.IsPromotionBannerVisible)
            .Take(1)
            .Subscribe(_ => context.PromotionViewModel.SendDisplayedStatistic());
    }

    private void UpdateTexts()
    {
        var texts = context.CurrentTextsViewModel.CurrentTexts;
        var hyperlink = TextBlockHelper.CreateHyperlinkInline(context.PromotionViewModel.PromotionHyperlinkText, context.PromotionViewModel.OpenProCommand);

        // The two semibold Runs and the hyperlink are passed in this order to fill the template's
        // placeholders, and all three are built anew on each call.
        TabPromotionText.ReplacePlaceholderWithInline(texts.tabPromotion_useFreeTranslator, new Run { Text = texts.tabPromotion_freeVersion, FontWeight = FontWeights.SemiBold }, new Run { Text = texts.tabPromotion_dataSecurity, FontWeight = FontWeights.SemiBold }, hyperlink);
        CefErrorMessage.ReplacePlaceholderWithBoldText(texts.app_cefError, texts.app_cefError_bold);
    }
}
