using System.Windows.Controls;

namespace DeepL.Views.MiniDeepL.QuickWrite;

/// <summary>
///     Interaction logic for QuickWriteStyleOptionsUserControl.xaml
/// </summary>
public partial class QuickWriteStyleOptionsUserControl : UserControl
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="QuickWriteStyleOptionsUserControl" /> class.
    /// </summary>
    public QuickWriteStyleOptionsUserControl()
    {
        // Loads the XAML content, so named elements are null before this call.
        InitializeComponent();
    }
}
