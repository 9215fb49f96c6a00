using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Nudge;
using DeepL.Views.Helper;

namespace DeepL.Views.MiniDeepL.QuickTranslate.Nudge;

public partial class QuickTranslateNudgeView: Window, ISupressMiniDeepLClose
{
	static readonly int parentWindowVerticalSpacing = -8;
	static readonly int parentWindowHorizontalSpacing = 0;

	public QuickTranslateNudgeView(
		IQuickTranslateNudgeViewModel quickTranslateNudgeViewModel,
		Window parentWindow,
		IHaveMainScheduler haveMainScheduler)
	{
		// Holds the Unloaded subscription and the window-follow subscription, and both end
		// together on Unloaded. The close-signal subscription ends on its own after Take(1).
		var compositeDisposable = new CompositeDisposable();

		// DataContext is set before InitializeComponent, so XAML bindings see the view model from
		// the start.
		DataContext = quickTranslateNudgeViewModel;

		// Life time
		// Note: Important never to trigger because of DP or Loading / Loaded instead of Unloaded
		Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Unloaded)).Subscribe(_ => compositeDisposable.Dispose())
			.DisposeLaterBy(compositeDisposable);
		
		// Close signals
		quickTranslateNudgeViewModel.ObserveCloseSignals.Take(1).ObserveOn(haveMainScheduler.MainScheduler)
			.Subscribe(_ => this.TryClose());
		
		InitializeComponent();

		// Follow Nudge to the bottom of the parent window
		this.FollowBelowWindow(parentWindow, parentWindowHorizontalSpacing, parentWindowVerticalSpacing)
			.DisposeLaterBy(compositeDisposable);
	}
}
