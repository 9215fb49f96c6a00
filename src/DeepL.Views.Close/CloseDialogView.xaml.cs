/*
 * Binds the close dialog window to its view model and closes it when the view model first signals
 * close.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using DeepL.ViewModels.Close;
using DeepL.Views.Helper;

namespace DeepL.Views.Close;

/// <summary>
/// Interaction logic for CloseDialogView.xaml
/// </summary>
public partial class CloseDialogView
{
    public CloseDialogView(ICloseDialogViewModel closeDialogViewModel)
    {
        InitializeComponent();
        DataContext = closeDialogViewModel;
        // Take(1) handles only the first close signal, so later signals never call TryClose again.
        _ = closeDialogViewModel.ObserveCloseSignals
            .Take(1)
            .Subscribe(_ => this.TryClose());
    }
}
