/*
 * Code-behind for an unread-marker control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace DeepL.Views.FeaturesModal;

public partial class UnreadSymbolControl : UserControl
{
    public UnreadSymbolControl()
    {
        this.InitializeComponent();
    }
}
