/*
 * Hidden menu control whose constructor only loads the XAML markup it is paired with.
 */
using System.Reactive.Linq;
using System.Windows.Controls;
using DeepL.Utilities.DI;


namespace DeepL.Views.HiddenMenu;

[RegisterTransient]
public partial class HiddenMenuBrExtView : UserControl
{
    public HiddenMenuBrExtView()
    {
        this.InitializeComponent();
    }
}
