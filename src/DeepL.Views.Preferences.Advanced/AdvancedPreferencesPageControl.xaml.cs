using System.Windows.Controls;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Preferences.Advanced;

namespace DeepL.Views.Preferences.Advanced;

public partial class AdvancedPreferencesPageControl : UserControl
{
    public AdvancedPreferencesPageControl(IAdvancedPreferencesPageViewModel viewModel, IHaveMainScheduler haveMainScheduler)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}
