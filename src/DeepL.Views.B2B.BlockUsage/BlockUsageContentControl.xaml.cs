/*
 * Code-behind for a user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace DeepL.Views.B2B.BlockUsage;

public partial class BlockUsageContentControl : UserControl
{
    public BlockUsageContentControl()
    {
        this.InitializeComponent();
    }
}
