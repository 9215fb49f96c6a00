/*
 * Code-behind for a user control that only loads its XAML layout.
 */
#nullable enable
using System.Windows.Controls;

namespace DeepL.Views.HiddenMenu.FeatureGates;

public partial class HiddenMenuFeatureGatesView : UserControl
{
    public HiddenMenuFeatureGatesView()
    {
        InitializeComponent();
    }
}
