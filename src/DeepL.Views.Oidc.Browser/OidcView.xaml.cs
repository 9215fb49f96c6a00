using System;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Forms.Integration;
using DeepL.Utilities.UiTest;
using IdentityModel.OidcClient.Browser;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Oidc.Browser;
using DeepL.Views.Helper;
namespace DeepL.Views.Oidc.Browser;

/// <inheritdoc cref="Window" />
public partial class OidcView
{
    /// <summary>
    /// TargetHeight reports this height, or uiTestHeight while a UI test is active.
    /// </summary>
    private static readonly double defaultHeight = 800;
    private static readonly double uiTestHeight = 600;
    private readonly OidcDeepLBrowser browser;
    private readonly IUiTestManager uiTestManager;
    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();

    /// <summary>
    ///     Initializes a new instance of the <see cref="OidcView" />
    ///     class.
    /// </summary>
    /// <param name="oidcBrowserViewModel">
    ///     The view model.
    /// </param>
    /// <param name="browserOptions">
    ///     The browser options.
    /// </param>
    /// <param name="oidcBrowserFactory">
    ///     The browser factory.
    /// </param>
    /// <param name="uiTestManager">
    ///     The UI Test Manager
    /// </param>
    /// <param name="currentActiveWindow">
    ///     Provides the current active window and main window.
    /// </param>
    public OidcView(
        IOidcBrowserViewModel oidcBrowserViewModel,
        BrowserOptions browserOptions,
        Func<IOidcBrowserViewModel, BrowserOptions, Window, OidcDeepLBrowser> oidcBrowserFactory,
        IUiTestManager uiTestManager,
        ICurrentActiveWindow currentActiveWindow)
    {
        this.uiTestManager = uiTestManager;
        InitializeComponent();

        DataContext = oidcBrowserViewModel;
        Owner = currentActiveWindow.GetCurrentMainWindow();
        // The factory receives this window, so it runs after InitializeComponent and after
        // DataContext and Owner are set. The browser is tied to compositeDisposable so that
        // unloading releases it.
        browser = oidcBrowserFactory(oidcBrowserViewModel, browserOptions, this).DisposeLaterBy(compositeDisposable);
        OidcWebViewHost.Child = browser;

        // Only the first Unloaded disposes the composite, which also disposes the browser, so a
        // window that is unloaded and shown again is left with a disposed browser.
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Unloaded))
            .Take(1)
            .Subscribe(_ => compositeDisposable.Dispose());
    }

    /// <summary>
    ///     Gets the browser result
    /// </summary>
    public BrowserResult BrowserResult => browser.BrowserResult;

    /// <summary>
    ///     Gets the full height when starting the window.
    /// </summary>
    public double TargetHeight => uiTestManager.IsUiTestActive
        ? uiTestHeight
        : defaultHeight;
}
