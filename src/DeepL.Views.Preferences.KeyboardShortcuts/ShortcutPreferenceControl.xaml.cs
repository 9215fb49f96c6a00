/*
 * Lets the user capture one shortcut key. A click on the capture border takes keyboard focus, and
 * the next key press is passed to KeySetter, which writes it into the bound view model. When the
 * control loads, UI automation ids are built from the view model's Usage so that each shortcut row
 * gets distinct ids.
 */
using DeepL.Utilities.Native;
using DeepL.ViewModels.Preferences.KeyboardShortcuts;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;

namespace DeepL.Views.Preferences.KeyboardShortcuts;

public partial class ShortcutPreferenceControl
{
    public ShortcutPreferenceControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Null when DataContext is missing or is not a shortcut view model; every caller checks for
    /// that and then does nothing.
    /// </summary>
    private IKeyboardShortcutPreferenceViewModel ViewModel => DataContext as IKeyboardShortcutPreferenceViewModel;

    private void ScreenCaptureKeyBorder_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        // This makes sure that the border can always receive focus whenever we try to focus it.
        Keyboard.Focus(ScreenCaptureKeyBorder);
    }

    private void ScreenCaptureKeyBorder_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Escape and ignored keys never reach this lambda. After a valid key, focus moves to the
        // enabler checkbox and keyboard focus is cleared.
        KeySetter.SetKeyIfValid(e, key =>
        {
            if (ViewModel is not null)
            {
                // The stroke is built from the captured key plus Key.None and replaces the whole
                // previous value.
                ViewModel.Key = new KeysStroke(key, DeepL.Utilities.Native.Key.None);
            }
        }, ShortcutEnablerCheckBox);
    }

    private void ShortcutPreferenceControl_OnLoaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel is not null)
        {
            // If DataContext is not a shortcut view model when the control loads, no ids are set.
            SetAutomationIds(ViewModel.Usage);
        }
    }

    /// <summary>
    /// Usage is turned into text by string concatenation. For a value named X, the checkbox id
    /// becomes Preferences_X_Shortcut_Enable_Checkbox.
    /// </summary>
    private void SetAutomationIds(KeyboardShortcutPreferenceUsage usage)
    {
        AutomationProperties.SetAutomationId(ShortcutEnablerCheckBox,
            "Preferences_" + usage + "_Shortcut_Enable_Checkbox");
        AutomationProperties.SetAutomationId(CtrlButton, "Preferences_" + usage + "_Shortcut_Ctrl_ToggleButton");
        AutomationProperties.SetAutomationId(AltButton, "Preferences_" + usage + "_Shortcut_Alt_ToggleButton");
        AutomationProperties.SetAutomationId(WinButton, "Preferences_" + usage + "_Shortcut_Win_ToggleButton");
        AutomationProperties.SetAutomationId(ShiftButton, "Preferences_" + usage + "_Shortcut_Shift_ToggleButton");
        AutomationProperties.SetAutomationId(ResetScreenCaptureShortcut, "Preferences_" + usage + "_Shortcut_Reset_Button");
        AutomationProperties.SetAutomationId(KeyTextBlock, "Preferences_" + usage + "_Shortcut_Key");
    }
}
