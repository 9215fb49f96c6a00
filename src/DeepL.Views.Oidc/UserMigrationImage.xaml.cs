using System.Windows.Controls;

namespace DeepL.Views.Oidc;

/// <summary>
///     Interaction logic for UserMigrationImage.xaml
/// </summary>
public partial class UserMigrationImage : UserControl
{
    /// <summary>
    /// Has no logic of its own; its content comes entirely from its XAML.
    /// </summary>
    public UserMigrationImage()
    {
        this.InitializeComponent();
    }
}
