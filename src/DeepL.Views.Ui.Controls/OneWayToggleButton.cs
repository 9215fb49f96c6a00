using System.Windows.Controls.Primitives;

namespace DeepL.Views.Ui.Controls;

/// <summary>A toggle button that a click can only check (like a tab): unchecking is left to the code.</summary>
public class OneWayToggleButton : ToggleButton
{
    protected override void OnToggle()
    {
        if (IsChecked != true)
        {
            IsChecked = true;
        }
    }
}
