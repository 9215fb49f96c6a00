/*
 * Builds the code-behind for the Write tab view. A small context object bundles the texts, Write
 * and promotion view models and becomes the DataContext. The constructor hosts the shared Write
 * browser only when CEF is ready, and binds the browser to its window on the first Loaded. On that
 * first Loaded it also subscribes to text changes, which rebuild the localized inline content in
 * UpdateTexts. It also sends the promotion banner's displayed statistic once, when the view first
 * becomes visible while the banner is shown.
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
using DeepL.Views.Ui.Themes;
using DeepL.Views.Write.Browser;

namespace DeepL.Views.Write;

/// <summary>
/// Gives XAML bindings the three view models the view reads.
/// </summary>
public interface IWriteWebViewContext
{
    MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel CurrentTextsViewModel { get; }
    ViewModels.Write.Bridge.IWriteViewModel WriteViewModel { get; }
    ViewModels.Write.IWritePromotionBannerViewModel PromotionViewModel { get; }
}

/// <summary>
/// Exposes the constructor arguments unchanged through read-only properties.
/// </summary>
internal sealed class WriteWebViewContext(
    MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel currentTextsViewModel,
    ViewModels.Write.Bridge.IWriteViewModel writeViewModel,
    ViewModels.Write.IWritePromotionBannerViewModel promotionViewModel
) : IWriteWebViewContext, IContainerInstance
{
    public MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel CurrentTextsViewModel { get; } =
        currentTextsViewModel;

    public ViewModels.Write.Bridge.IWriteViewModel WriteViewModel { get; } = writeViewModel;
    public ViewModels.Write.IWritePromotionBannerViewModel PromotionViewModel { get; } = promotionViewModel;
}

public partial class WriteWebView : IContainerInstance
{
    /// <summary>
    /// Kept as a field because UpdateTexts runs long after the constructor returns.
    /// </summary>
    private readonly IWriteWebViewContext writeWebViewContext;

    public WriteWebView(
        WriteDeepLBrowser writeDeepLBrowser,
        IWriteWebViewContext writeWebViewContext,
        IHaveMainScheduler haveMainScheduler,
        ICefWrapper cefWrapper,
        Func<InvoluntarilyLogoutBanner> involuntarilyLogoutBannerFactory,
        IAppSpecificResourcesProvider appSpecificResourcesProvider
    )
    {
        this.writeWebViewContext = writeWebViewContext;
        // Named elements such as the placeholder and the host are created here, so it must run
        // before they are touched.
        InitializeComponent();

        // The factory is called once, so each view gets its own banner instance.
        InvoluntarilyLogoutBannerPlaceholder.Content = involuntarilyLogoutBannerFactory();
        DataContext = writeWebViewContext;
        // If CEF failed or is not initialized, the host stays empty; the CEF error message text is
        // still filled in by UpdateTexts.
        if (cefWrapper is { IsInitialized: true, IsError: false })
        {
            WriteWebViewHost.Child = writeDeepLBrowser;
            // A null resource leaves the host's own background in place.
            if (appSpecificResourcesProvider.WriteBrowserBackground != null)
                WriteWebViewHost.Background = appSpecificResourcesProvider.WriteBrowserBackground;
            // Only the first Loaded is used; if the view has no window at that moment, the Where
            // drops the event and the browser is never bound to a window.
            Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded)).Take(1)
                .Select(_ => Window.GetWindow(this)).Where(window => window != null)!
                .Cast<Window>()
                .Subscribe(window => { writeDeepLBrowser.OnBoundToWindow(window, WriteWebViewHost); });
        }

        // Text updates start on the first Loaded, and the subscription lives until the window
        // closes.
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded)).Take(1).Subscribe(e =>
        {
            writeWebViewContext.CurrentTextsViewModel
                .ObserveProperty(nameof(writeWebViewContext.CurrentTextsViewModel.CurrentTexts))
                // Emit an initial value so that the texts are updated immediately.
                .StartWith(nameof(writeWebViewContext.CurrentTextsViewModel.CurrentTexts))
                .ObserveOn(haveMainScheduler.MainScheduler)
                .Subscribe(_ => UpdateTexts())
                .DisposeLaterByWindowClose(this);
        });

        // Take(1) comes after both filters, so visibility changes keep being checked until one
        // finds the view visible with the banner shown; the statistic is then sent once and never
        // again.
        Observable.FromEventPattern<DependencyPropertyChangedEventArgs>(this, nameof(IsVisibleChanged))
            .Where(_ => IsVisible)
            .Where(_ => writeWebViewContext.PromotionViewModel.IsPromotionBannerVisible)
            .Take(1).Subscribe(_ =>
            {
                writeWebViewContext.PromotionViewModel.SendDisplayedStatistic();
            });
    }

    /// <summary>
    /// New inlines are built on every call because a WPF inline can belong to only one parent.
    /// </summary>
    private void UpdateTexts()
    {
        Hyperlink upgradeHyperlink = writeWebViewContext.CurrentTextsViewModel.CurrentTexts
            .app_upgradeToWritePro.CreateHyperlinkInline(writeWebViewContext.PromotionViewModel.OpenWriteProCommand,
                null);
        // The two semibold runs and the upgrade link fill the placeholders of the
        // tabPromotion_useWrite text in the order they are passed.
        TabPromotionText.ReplacePlaceholderWithInline(
            writeWebViewContext.CurrentTextsViewModel.CurrentTexts.tabPromotion_useWrite,
            new Run
            {
                Text = writeWebViewContext.CurrentTextsViewModel.CurrentTexts.tabPromotion_freeVersion,
                FontWeight = FontWeights.SemiBold
            },
            new Run
            {
                Text = writeWebViewContext.CurrentTextsViewModel.CurrentTexts.tabPromotion_dataSecurity,
                FontWeight = FontWeights.SemiBold
            },
            upgradeHyperlink
            );
        CefErrorMessage.ReplacePlaceholderWithBoldText(
            writeWebViewContext.CurrentTextsViewModel.CurrentTexts.app_cefError,
            writeWebViewContext.CurrentTextsViewModel.CurrentTexts.app_cefError_bold);
    }
}
