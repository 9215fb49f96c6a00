/*
 * A WPF control that hosts the doc-trans browser and renders localized promotion and CEF-error
 * texts. The browser is attached only when CEF initialized without error. It is bound to its
 * window on the first Loaded event. Texts re-render on the UI scheduler whenever current texts or
 * the promotion link text change. A displayed statistic is sent once, the first time the view
 * becomes visible while the promotion banner is shown.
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
using DeepL.Views.Ui.Themes;

namespace DeepL.Views.DocTrans;

[Injectable(Lifetime = Lifetime.Singleton)]
public partial class DocTransWebView : UserControl
{
    private readonly IDocTransWebViewContext context;


    public DocTransWebView(DocTrans.Browser.DocTransDeepLBrowser docTransDeepLBrowser, IDocTransWebViewContext context, IHaveMainScheduler haveMainScheduler, ICefWrapper cefWrapper, Func<Oidc.InvoluntarilyLogoutBanner> involuntarilyLogoutBannerFactory, IAppSpecificResourcesProvider appSpecificResourcesProvider)
    {
        this.context = context;

        InitializeComponent();

        InvoluntarilyLogoutBannerPlaceholder.Content = involuntarilyLogoutBannerFactory();
        DataContext = context;

        // When CEF failed or is not initialized, the host is left without a child and no window
        // binding happens.
        if (cefWrapper is { IsInitialized: true, IsError: false })
        {
            DocTransWebViewHost.Child = docTransDeepLBrowser;
            if (appSpecificResourcesProvider.DocTransBrowserBackground is { } colorBrush)
            {
                DocTransWebViewHost.Background = colorBrush;
            }

            // Only the first Loaded counts. If no window is found, the browser is never bound.
            this.FromEventPattern<RoutedEventArgs>("Loaded")
                .Take(1)
                .Select(_ => Window.GetWindow(this))
                .Where(window => window != null)
                .Cast<Window>()
                .Subscribe(window => docTransDeepLBrowser.OnBoundToWindow(window, DocTransWebViewHost));
        }

        // StartWith renders the texts immediately. ObserveOn moves updates to the main scheduler
        // because they modify UI elements. The subscription is disposed when the window closes.
        this.FromEventPattern<RoutedEventArgs>("Loaded")
            .Take(1)
            .Subscribe(e =>
            {
                context.CurrentTextsViewModel.ObserveProperty(nameof(context.CurrentTextsViewModel.CurrentTexts)).SelectUnit()
                    .Merge(context.PromotionViewModel.ObserveProperty(nameof(context.PromotionViewModel.PromotionHyperlinkText)).SelectUnit())
                    .StartWith(System.Reactive.Unit.Default)
                    .ObserveOn(haveMainScheduler.MainScheduler)
                    .Subscribe(_ => UpdateTexts())
                    .DisposeLaterByWindowClose(this);
            });

        // Visibility changes while the banner is hidden are skipped, so the statistic waits for a
        // later visible moment. Take(1) ensures it is sent only once.
        this.FromEventPattern<DependencyPropertyChangedEventArgs>("IsVisibleChanged")
            .Where(_ => IsVisible)
            .Where(_ => context.PromotionViewModel.IsPromotionBannerVisible)
            .Take(1)
            .Subscribe(_ => context.PromotionViewModel.SendDisplayedStatistic());
    }


    /// <summary>
    /// A new hyperlink is built on each update so it carries the current link text.
    /// </summary>
    private void UpdateTexts()
    {
        var hyperlink = TextBlockHelper.CreateHyperlinkInline(context.PromotionViewModel.PromotionHyperlinkText, context.PromotionViewModel.OpenProCommand);

        // The promotion template's placeholders are filled, in order, with the semi-bold
        // free-version run, the semi-bold data-security run and the hyperlink.
        TabPromotionText.ReplacePlaceholderWithInline(context.CurrentTextsViewModel.CurrentTexts.tabPromotion_useFreeTranslator, new Run { Text = context.CurrentTextsViewModel.CurrentTexts.tabPromotion_freeVersion, FontWeight = FontWeights.SemiBold }, new Run { Text = context.CurrentTextsViewModel.CurrentTexts.tabPromotion_dataSecurity, FontWeight = FontWeights.SemiBold }, hyperlink);
        CefErrorMessage.ReplacePlaceholderWithBoldText(context.CurrentTextsViewModel.CurrentTexts.app_cefError, context.CurrentTextsViewModel.CurrentTexts.app_cefError_bold);
    }
}
