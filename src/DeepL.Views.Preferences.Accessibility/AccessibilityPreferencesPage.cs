/*
 * Ties the accessibility view model and a factory for its control to AbstractPreferencesPage,
 * adding only a placeholder icon.
 */
using System;
using System.Windows;
using DeepL.ViewModels.Preferences.Accessibility;
using DeepL.Views.Icons;

namespace DeepL.Views.Preferences.Accessibility;

public class AccessibilityPreferencesPage : AbstractPreferencesPage<IAccessibilityPreferencesPageViewModel, AccessibilityPreferencesPageControl>
{
    /// <summary>
    /// Created once per page instance, so every read returns the same element.
    /// </summary>
    public override FrameworkElement Icon { get; } = new IconPlaceholder();

    public AccessibilityPreferencesPage(IAccessibilityPreferencesPageViewModel viewModel,
        Func<IAccessibilityPreferencesPageViewModel, AccessibilityPreferencesPageControl> pageFactory) : base(viewModel, pageFactory)
    { }
}
