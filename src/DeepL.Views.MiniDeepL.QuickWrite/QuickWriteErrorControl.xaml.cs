using System.Windows.Controls;

namespace DeepL.Views.MiniDeepL.QuickWrite;

/// <summary>
///     Interaction logic for QuickWriteErrorControl.xaml
/// </summary>
public partial class QuickWriteErrorControl : UserControl
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="QuickWriteErrorControl" /> class.
    /// </summary>
    public QuickWriteErrorControl()
    {
        // Loads the XAML content; named elements stay null until this runs.
        InitializeComponent();
    }
}
