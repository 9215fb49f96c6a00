using System.Windows.Controls;

namespace DeepL.Views.Ui.Controls;

/// <summary>An items control that UI tests see as a list.</summary>
public class ItemsControlUiTestVisible : ItemsControl
{
}
