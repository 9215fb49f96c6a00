/*
 * Tracks whether any visible tour page is still unread and publishes that flag through a behavior
 * subject, so new subscribers get the latest value at once. It listens to the IsRead notifications
 * of every non-empty page and recomputes the flag on each one.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.FeaturesModal.Display;

namespace DeepL.ViewModels.FeaturesModal;

internal sealed class FeaturesModalReadState : IFeaturesModalReadState
{
    /// <summary>
    /// Starts as true, but the constructor recomputes it right away.
    /// </summary>
    private readonly BehaviorSubject<bool> isAnyPageUnreadSubject = new(true);
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IList<IFeaturesModalPageViewModel> pageViewModels;

    public bool IsAnyPageUnread
    {
        get => isAnyPageUnreadSubject.Value;
        private set => isAnyPageUnreadSubject.OnNext(value);
    }

    public IObservable<bool> ObserveIsAnyPageUnread => isAnyPageUnreadSubject.AsObservable();

    public FeaturesModalReadState(IEnumerable<IFeaturesModalPageViewModel> pageViewModels)
    {
        this.pageViewModels = pageViewModels.Where(pageViewModel => pageViewModel is not EmptyPageViewModel).ToList();
        foreach (IFeaturesModalPageViewModel pageViewModel in this.pageViewModels)
        {
            pageViewModel.ObserveProperty(nameof(IFeaturesModalPageViewModel.IsRead))
                .Subscribe(_ => UpdateIsAnyPageUnread())
                .DisposeLaterBy(compositeDisposable);
        }

        UpdateIsAnyPageUnread();
    }

    /// <summary>
    /// Invisible pages are ignored, and with no visible pages Any returns false, so the flag
    /// becomes false.
    /// </summary>
    private void UpdateIsAnyPageUnread() =>
        IsAnyPageUnread = pageViewModels.Where(page => page.IsVisible).Any(page => !page.IsRead);

    public void Dispose() => compositeDisposable.Dispose();
}
