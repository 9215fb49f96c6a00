/*
 * Code-behind for an image control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace DeepL.Views.FeaturesModal;

public partial class WritePageImage : UserControl
{
    public WritePageImage()
    {
        this.InitializeComponent();
    }
}
