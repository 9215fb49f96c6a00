/*
 * Code-behind for a user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace DeepL.Views.Browser;

public partial class BlockedForLegalReasonsMessage : UserControl
{
    public BlockedForLegalReasonsMessage()
    {
        InitializeComponent();
    }
}
