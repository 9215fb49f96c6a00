/*
 * Builds the title bar in code as a DockPanel. Left-docked items stack from the left edge in the
 * order added. Right-docked items stack from the right edge, so the first one added sits
 * rightmost. Both popup menus are context menus attached to their buttons and opened through a
 * two-way binding to a view model flag. Captions bound to view model properties follow change
 * notifications, while texts read from CurrentTexts are copied once when the bar is built.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Titlebar;

namespace DeepL.Views.MainWindow.Titlebar;

/// <summary>
/// The main window's title bar: burger menu and the history button on the left; the window's minimize, maximize and
/// restore buttons, account bar and user badge menu on the right.
/// </summary>
internal static class TitleBar
{
    /// <summary>
    /// Used by Bind for every Visibility binding, mapping false to Collapsed.
    /// </summary>
    private static readonly BooleanToVisibilityConverter visibilityConverter = new();

    public static FrameworkElement Create(BurgerMenuContext burgerMenuContext, IAccountBarViewModel accountBarViewModel,
                                          UserBadgeMenuContext userBadgeMenuContext, IMainWindowViewModel mainWindowViewModel,
                                          IMainWindowStateViewModel mainWindowStateViewModel)
    {
        // With LastChildFill left true, the last right-docked button would stretch across the gap
        // between the two sides.
        var bar = new DockPanel { LastChildFill = false, Margin = new Thickness(4) };
        var burgerMenuButton = CreateBurgerMenu(burgerMenuContext);
        DockPanel.SetDock(burgerMenuButton, Dock.Left);
        bar.Children.Add(burgerMenuButton);

        // Only the history button's caption is bound; the other buttons take their texts as plain
        // strings.
        var historyButton = new Button { Command = mainWindowViewModel.HistoryTabButtonCommand, Margin = new Thickness(4, 0, 4, 0), Padding = new Thickness(8, 2, 8, 2) };
        Bind(historyButton, ContentControl.ContentProperty, mainWindowViewModel, nameof(IMainWindowViewModel.HistoryTabTitle));
        DockPanel.SetDock(historyButton, Dock.Left);
        bar.Children.Add(historyButton);

        var windowTexts = burgerMenuContext.CurrentTextsViewModel.CurrentTexts;
        // Added right to left, so on screen the order is minimize, maximize, restore, with restore
        // at the right edge.
        foreach (var (text, command) in new (string, ICommand)[]
                 {
                     (windowTexts.mainWindow_restore, mainWindowStateViewModel.RestoreWindowCommand),
                     (windowTexts.mainWindow_maximize, mainWindowStateViewModel.MaximizeWindowCommand),
                     (windowTexts.mainWindow_minimize, mainWindowStateViewModel.MinimizeWindowCommand),
                 })
        {
            var button = new Button { Content = text, Command = command, Margin = new Thickness(4, 0, 4, 0), Padding = new Thickness(8, 2, 8, 2) };
            DockPanel.SetDock(button, Dock.Right);
            bar.Children.Add(button);
        }

        // Added after the window buttons, so the user badge sits just left of minimize.
        var userBadge = CreateUserBadgeMenu(userBadgeMenuContext);
        DockPanel.SetDock(userBadge, Dock.Right);
        bar.Children.Add(userBadge);

        var texts = accountBarViewModel.CurrentTextsViewModel.CurrentTexts;
        // Also right to left: on screen these read upgrade, sign up, login, left of the user
        // badge. Each button shows only while its view model flag is true.
        foreach (var (text, command, visibleProperty) in new (string, ICommand, string)[]
                 {
                     (texts.login_button, accountBarViewModel.LoginCommand, nameof(IAccountBarViewModel.IsLoginButtonVisible)),
                     (texts.app_signUp, accountBarViewModel.ShowSignUpCommand, nameof(IAccountBarViewModel.IsSignUpButtonVisible)),
                     (texts.app_upgradeToPro, accountBarViewModel.UpgradeCommand, nameof(IAccountBarViewModel.IsUpgradeButtonVisible)),
                 })
        {
            var button = new Button { Content = text, Command = command, Margin = new Thickness(4, 0, 4, 0), Padding = new Thickness(8, 2, 8, 2) };
            Bind(button, UIElement.VisibilityProperty, accountBarViewModel, visibleProperty);
            DockPanel.SetDock(button, Dock.Right);
            bar.Children.Add(button);
        }

        return bar;
    }

    /// <summary>
    /// Items appear in the order added. Four of them (account, features, hidden menu, logout) show
    /// only while their flags are true; the rest always show.
    /// </summary>
    private static Button CreateBurgerMenu(BurgerMenuContext context)
    {
        var viewModel = context.BurgerMenuViewModel;
        var texts = context.CurrentTextsViewModel.CurrentTexts;
        var menu = new ContextMenu();
        AddItem(menu, texts.app_settings, viewModel.ShowPreferencesCommand);
        AddItem(menu, texts.barMenu_account_item, viewModel.ShowAccountCommand, viewModel, nameof(IBurgerMenuViewModel.IsAccountMenuItemVisible));
        AddItem(menu, texts.barMenu_features_item, viewModel.ShowFeaturesModalCommand, viewModel, nameof(IBurgerMenuViewModel.IsFeaturesModalItemVisible));
        AddItem(menu, texts.barMenu_checkForUpdates_item, viewModel.CheckForUpdatesCommand);
        AddItem(menu, texts.barMenu_support_item, viewModel.ShowSupportCommand);
        AddItem(menu, texts.barMenu_privacy_item, viewModel.ShowPrivacyCommand);
        AddItem(menu, texts.barMenu_shareLink_item, viewModel.CopyShareLinkCommand);
        AddItem(menu, texts.barMenu_crossPromotion_item, viewModel.ShowCrossPromotionCommand);
        AddItem(menu, texts.barMenu_about_item, viewModel.ShowAboutCommand);
        AddItem(menu, texts.barMenu_hiddenMenu_item, viewModel.ShowHiddenMenuCommand, viewModel, nameof(IBurgerMenuViewModel.IsHiddenMenuItemVisible));
        AddItem(menu, texts.logout_button, viewModel.LogoutCommand, viewModel, nameof(IBurgerMenuViewModel.IsLogoutMenuItemVisible));
        AddItem(menu, texts.app_quit, viewModel.CloseAppCommand);

        // A left click only runs ShowBurgerMenuCommand. WPF opens a button's ContextMenu on a
        // right click, and otherwise the menu opens when IsBurgerMenuOpen becomes true.
        var button = new Button { Content = "\u2630", Command = viewModel.ShowBurgerMenuCommand, Padding = new Thickness(8, 2, 8, 2) };
        AttachMenu(button, menu, viewModel, nameof(IBurgerMenuViewModel.IsBurgerMenuOpen));
        return button;
    }

    private static Button CreateUserBadgeMenu(UserBadgeMenuContext context)
    {
        var viewModel = context.UserBadgeViewModel;
        var texts = context.CurrentTextsViewModel.CurrentTexts;
        var menu = new ContextMenu();
        AddItem(menu, texts.barMenu_account_item, viewModel.ShowAccountCommand);
        AddItem(menu, texts.logout_button, viewModel.LogoutCommand);

        // The caption is the bound UserInitials, and the button collapses while IsUserBadgeVisible
        // is false.
        var button = new Button { Command = viewModel.OpenUserBadgeMenuCommand, Padding = new Thickness(8, 2, 8, 2) };
        Bind(button, ContentControl.ContentProperty, viewModel, nameof(IUserBadgeViewModel.UserInitials));
        Bind(button, UIElement.VisibilityProperty, viewModel, nameof(IUserBadgeViewModel.IsUserBadgeVisible));
        AttachMenu(button, menu, viewModel, nameof(IUserBadgeViewModel.IsUserBadgeMenuOpen));
        return button;
    }

    /// <summary>The menu opens below the button while the view model's open flag is set, and clears the flag when it closes.</summary>
    private static void AttachMenu(Button button, ContextMenu menu, object viewModel, string isOpenProperty)
    {
        // Anchors the menu under its button when the binding opens it.
        menu.PlacementTarget = button;
        menu.Placement = PlacementMode.Bottom;
        button.ContextMenu = menu;
        // TwoWay lets the menu write false back when it closes on its own, for example on an
        // outside click. Without it the flag would stay true, and setting it true again would not
        // reopen the menu.
        menu.SetBinding(ContextMenu.IsOpenProperty, new Binding(isOpenProperty) { Source = viewModel, Mode = BindingMode.TwoWay });
    }

    /// <summary>
    /// Visibility is bound only when both viewModel and visibleProperty are given; if either is
    /// missing, the item always shows.
    /// </summary>
    private static void AddItem(ContextMenu menu, string header, ICommand command, object? viewModel = null, string? visibleProperty = null)
    {
        var item = new MenuItem { Header = header, Command = command };
        if (viewModel is not null && visibleProperty is not null)
        {
            Bind(item, UIElement.VisibilityProperty, viewModel, visibleProperty);
        }

        menu.Items.Add(item);
    }

    /// <summary>
    /// Binds against the given source object instead of the DataContext. The visibility converter
    /// is attached only when the target property is Visibility; other properties bind unconverted.
    /// </summary>
    private static void Bind(FrameworkElement element, DependencyProperty property, object source, string path) =>
        element.SetBinding(property, new Binding(path)
        {
            Source = source,
            Converter = property == UIElement.VisibilityProperty ? visibilityConverter : null,
        });
}
