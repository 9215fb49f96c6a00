/*
 * Code-behind for a user control whose constructor only loads the control's XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DeepL.Views.B2B.BlockUsage
{
    public partial class BlockForAnonymousAccountUserControl : UserControl
    {
        public BlockForAnonymousAccountUserControl()
        {
            this.InitializeComponent();
        }
    }
}
