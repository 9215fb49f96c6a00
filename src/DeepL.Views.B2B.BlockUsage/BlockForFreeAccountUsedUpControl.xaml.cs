/*
 * Code-behind for a user control whose constructor only loads the control's XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DeepL.Views.B2B.BlockUsage
{
    public partial class BlockForFreeAccountControl : UserControl
    {
        public BlockForFreeAccountControl()
        {
            this.InitializeComponent();
        }
    }
}
