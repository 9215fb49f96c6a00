/*
 * Code-behind that only loads the markup of this partial class and holds no state or logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
namespace DeepL.Views.FeaturesModal
{
    public partial class DocumentTranslationPageImage
    {
        public DocumentTranslationPageImage()
        {
            InitializeComponent();
        }
    }
}
