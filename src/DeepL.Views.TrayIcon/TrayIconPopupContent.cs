/*
 * Builds the tray menu in code: four borderless, left-aligned buttons stacked in a bordered panel
 * that uses the system menu colours, each bound to a view-model command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DeepL.ViewModels.TrayIcon;

namespace DeepL.Views.TrayIcon;

/// <summary>The menu the tray icon opens: main window, screen capture, preferences, quit.</summary>
public sealed class TrayIconPopupContent : UserControl
{
    public TrayIconPopupContent(ITrayIconViewModel trayIconViewModel)
    {
        DataContext = trayIconViewModel;
        // The labels are read only once, here; because TrayIcon builds this control anew on each
        // right click, every popup gets the texts current when it opens.
        var texts = trayIconViewModel.Texts.CurrentTexts;
        var menu = new StackPanel { MinWidth = 180 };
        menu.Children.Add(CreateItem(texts.open, trayIconViewModel.OpenMainWindowCommand));
        menu.Children.Add(CreateItem(texts.preferences_shortcuts_screenCapture_title, trayIconViewModel.ScreenCaptureCommand));
        menu.Children.Add(CreateItem(texts.app_settings, trayIconViewModel.OpenPreferencesCommand));
        menu.Children.Add(CreateItem(texts.app_quit, trayIconViewModel.QuitCommand));
        Content = new Border
        {
            Background = SystemColors.MenuBrush,
            BorderBrush = SystemColors.ActiveBorderBrush,
            BorderThickness = new Thickness(1),
            Child = menu,
        };
    }

    /// <summary>
    /// Setting Command makes WPF enable the button only while the command's CanExecute is true, and
    /// a click executes the command with a null parameter.
    /// </summary>
    private static Button CreateItem(string text, ICommand command) => new()
    {
        Content = text,
        Command = command,
        HorizontalContentAlignment = HorizontalAlignment.Left,
        Padding = new Thickness(12, 6, 12, 6),
        BorderThickness = new Thickness(0),
        Background = System.Windows.Media.Brushes.Transparent,
    };
}
