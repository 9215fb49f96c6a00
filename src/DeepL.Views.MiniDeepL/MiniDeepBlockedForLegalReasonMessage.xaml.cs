/*
 * Code-behind for a XAML user control that only loads its markup.
 */
using System.Windows.Controls;

namespace DeepL.Views.MiniDeepL;

public partial class MiniDeepBlockedForLegalReasonMessage : UserControl
{
    public MiniDeepBlockedForLegalReasonMessage()
    {
        InitializeComponent();
    }
}
