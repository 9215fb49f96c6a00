using System.Windows.Controls;

namespace DeepL.Views.Ui.Controls;

/// <summary>The drop-down list of the app's controls library (a combo box).</summary>
public class DropdownControl : ComboBox
{
}
