/*
 * Declares the keyboard shortcuts preferences page by pairing its view model with its control
 * through the shared base class, with a Keyboard icon.
 */
using DeepL.ViewModels.Preferences.KeyboardShortcuts;
using DeepL.Views.Icons;
using System;
using System.Windows;

namespace DeepL.Views.Preferences.KeyboardShortcuts;

public class KeyboardShortcutsPreferencesPage : AbstractPreferencesPage<
    IKeyboardShortcutsPreferencesPageViewModel, KeyboardShortcutsPreferencesPageControl>
{
    /// <summary>
    /// Created once per page instance, so every read of Icon returns the same element.
    /// </summary>
    public override FrameworkElement Icon { get; } = new Keyboard();

    public KeyboardShortcutsPreferencesPage(IKeyboardShortcutsPreferencesPageViewModel viewModel,
        Func<IKeyboardShortcutsPreferencesPageViewModel, KeyboardShortcutsPreferencesPageControl> pageFactory) : base(
        viewModel, pageFactory)
    { }
}
