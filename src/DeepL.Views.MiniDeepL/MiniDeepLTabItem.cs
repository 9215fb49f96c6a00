/*
 * Tab button for the mini window, built on OneWayToggleButton with three extra dependency
 * properties: icon, label text and a pro badge flag.
 */
using System.Windows;
using DeepL.Views.Ui.Controls;

namespace DeepL.Views.MiniDeepL;

public class MiniDeepLTabItem : OneWayToggleButton
{
    /// <summary>
    /// These are dependency properties rather than plain fields so that XAML bindings, styles and
    /// templates can set and observe them; icon and text default to null.
    /// </summary>
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon),
        typeof(FrameworkElement),
        typeof(MiniDeepLTabItem),
        new PropertyMetadata(null));

    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(MiniDeepLTabItem),
        new PropertyMetadata(null));

    /// <summary>
    /// Defaults to false, so the badge stays hidden unless it is set.
    /// </summary>
    public static readonly DependencyProperty IsProBadgeVisibleProperty = DependencyProperty.Register(
        nameof(IsProBadgeVisible),
        typeof(bool),
        typeof(MiniDeepLTabItem),
        new PropertyMetadata(false));

    public FrameworkElement Icon
    {
        get => (FrameworkElement)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public bool IsProBadgeVisible
    {
        get => (bool)GetValue(IsProBadgeVisibleProperty);
        set => SetValue(IsProBadgeVisibleProperty, value);
    }
}
