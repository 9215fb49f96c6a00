/*
 * Hosts the install view model and ties the window's lifetime to it. The first load sends an
 * opened statistic, and the first unload cancels installation. Reaching the Installed step closes
 * the window.
 */
using System.Reactive.Linq;
using System.Windows;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels;
using DeepL.ViewModels.Speech;
using DeepL.Views.Helper;
using DeepL.Utilities.Extensions;

namespace DeepL.Views.Speech;

sealed partial class SpeechInstallWindow : Window
{
    public SpeechInstallWindow(ISpeechInstallViewModel speechInstallViewModel, IHaveMainScheduler haveMainScheduler)
    {
        InitializeComponent();
        DataContext = speechInstallViewModel;
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded)).Take(1).Subscribe(_ => speechInstallViewModel.SendOpenedStatistic());
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Unloaded)).Take(1).Subscribe(_ => speechInstallViewModel.CancelInstallation());
        // Property changes may arrive off the UI thread, so Close is marshalled to the main
        // scheduler. Take(1) stops watching after the first Installed step.
        speechInstallViewModel.ObserveProperty(nameof(ISpeechInstallViewModel.InstallStep)).Where(_ => speechInstallViewModel.InstallStep == SpeechInstallStep.Installed).Take(1).ObserveOn(haveMainScheduler.MainScheduler).Subscribe(_ => Close());
    }

    void CloseWindow_OnClick(object sender, RoutedEventArgs e) => Close();
}
