/*
 * Hidden menu control; the constructor does nothing beyond loading its XAML.
 */
using System.Windows.Controls;
using DeepL.Utilities.DI;


namespace DeepL.Views.HiddenMenu;

[RegisterTransient]
public partial class HiddenMenuGeneralView : UserControl
{
    public HiddenMenuGeneralView() => InitializeComponent();
}
