/*
 * Hidden menu control; constructing it just loads its XAML markup, nothing more.
 */
using System.Windows;
using System.Windows.Controls;
using DeepL.Utilities.DI;


namespace DeepL.Views.HiddenMenu;

[RegisterTransient]
public partial class HiddenMenuEnvironmentView : UserControl
{
    public HiddenMenuEnvironmentView() => this.InitializeComponent();
}
