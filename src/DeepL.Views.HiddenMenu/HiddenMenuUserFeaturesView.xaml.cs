/*
 * Hidden menu control that holds no logic and only loads its XAML.
 */
using System.Windows.Controls;
using DeepL.Utilities.DI;


namespace DeepL.Views.HiddenMenu;

[RegisterTransient]
public partial class HiddenMenuUserFeaturesView : UserControl
{
    public HiddenMenuUserFeaturesView() => InitializeComponent();
}
