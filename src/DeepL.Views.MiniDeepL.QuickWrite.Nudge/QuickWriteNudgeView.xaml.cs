/*
 * Wires the nudge window to its view model and parent window. It binds the view model as
 * DataContext, closes the window on the first close signal from the view model, and keeps the
 * window positioned below the parent. Subscriptions gathered in the composite disposable are
 * released when the window unloads.
 */
using System.Reactive.Linq;
using System.Windows;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge;
using DeepL.Views.Helper;

namespace DeepL.Views.MiniDeepL.QuickWrite.Nudge;

public partial class QuickWriteNudgeView : ISupressMiniDeepLClose
{
    private static readonly int parentWindowVerticalSpacing = -8;
    private static readonly int parentWindowHorizontalSpacing = 0;

    public QuickWriteNudgeView(IQuickWriteNudgeViewModel quickWriteNudgeViewModel,
                               Window parentWindow,
                               IHaveMainScheduler haveMainScheduler)
    {
        var compositeDisposable = new System.Reactive.Disposables.CompositeDisposable();

        DataContext = quickWriteNudgeViewModel;

        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Unloaded))
            .Subscribe(_ => { compositeDisposable.Dispose(); })
            .DisposeLaterBy(compositeDisposable);

        // Take(1) ends this subscription after the first signal, so later signals do not call
        // TryClose again; ObserveOn moves the close onto the main scheduler whatever thread raised
        // the signal.
        quickWriteNudgeViewModel.ObserveCloseSignals.Take(1).ObserveOn(haveMainScheduler.MainScheduler)
                                .Subscribe(_ => { this.TryClose(); });

        InitializeComponent();

        // Vertical spacing is -8 and horizontal spacing is 0; the returned handle stops the
        // following on unload.
        this.FollowBelowWindow(parentWindow, parentWindowHorizontalSpacing, parentWindowVerticalSpacing)
            .DisposeLaterBy(compositeDisposable);
    }
}
