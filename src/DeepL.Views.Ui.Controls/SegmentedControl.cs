using System.Windows.Controls;

namespace DeepL.Views.Ui.Controls;

/// <summary>A row of segments of which one is selected.</summary>
public class SegmentedControl : ListBox
{
}
