/*
 * Displays the restart-as-admin view model and reports statistics when the window is loaded and
 * unloaded.
 */
using System.Reactive.Linq;
using System.Windows;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels;
using DeepL.ViewModels.Speech;
using DeepL.Views.Helper;

namespace DeepL.Views.Speech;

sealed partial class SpeechRestartAsAdminWindow : Window
{
    public SpeechRestartAsAdminWindow(ISpeechRestartAsAdminViewModel speechRestartAsAdminViewModel)
    {
        InitializeComponent();        
        DataContext = speechRestartAsAdminViewModel;
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded)).Take(1).Subscribe(_ => speechRestartAsAdminViewModel.SendOpenedStatistic());
        // Fires only on the first Unloaded, so the response statistic is sent once, carrying
        // whatever answer the view model holds as the window goes away.
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Unloaded)).Take(1).Subscribe(_ => speechRestartAsAdminViewModel.SendResponseStatistic());
    }
    
    void CloseWindow_OnClick(object sender, RoutedEventArgs e) => Close();
}
