/*
 * Tracks whether the current user has at least one Pro product and supplies the localized, partly
 * bold banner message shown to such users. The constructor combines the user and feature streams
 * and sets IsProUser on the main scheduler. A second subscription raises a BannerMessage change
 * whenever the texts change. Both subscriptions stay active until Dispose.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.ImageTranslation.Banners;

public interface IImageTranslationProUserBannerViewModel
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    bool IsProUser { get; }
    UiString BannerMessage { get; }
}

[Dependency<IImageTranslationProUserBannerViewModel>(IsSingleInstance = true)]
internal sealed class ImageTranslationProUserBannerViewModel : ViewModelBase, IImageTranslationProUserBannerViewModel, IDisposable, IContainerInstance
{
    private readonly CompositeDisposable compositeDisposable = new ();

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    private bool isProUser;
    public bool IsProUser
    {
        get => isProUser;
        private set => SetAndRaisePropertyChanged(ref isProUser, value);
    }

    /// <summary>
    /// A new message is built from the current texts on each read, so there is no backing field;
    /// the view learns of text changes only through the RaisePropertyChanged call in the
    /// constructor.
    /// </summary>
    public UiString BannerMessage => new (
        CurrentTextsViewModel.CurrentTexts.proBanner_loggedIn,
        new UiStringPart(CurrentTextsViewModel.CurrentTexts.proBanner_loggedIn_bold) { FontWeight = UiStringWeight.Bold }
    );
    
    public ImageTranslationProUserBannerViewModel(
        ICurrentUser currentUser,
        ICurrentUserFeatures currentUserFeatures,
        ICurrentTextsViewModel currentTextsViewModel,
        IHaveMainScheduler haveMainScheduler)
    {
        CurrentTextsViewModel = currentTextsViewModel;

        // StartWith seeds both streams, so CombineLatest emits at once instead of waiting for the
        // first change; only the features decide IsProUser, and the user only adds to the change
        // key compared by DistinctUntilChanged.
        currentUser.ObserveUserChanges.StartWith(currentUser.User)
            .CombineLatest(
                currentUserFeatures.ObserveUserFeatureChanges.StartWith(currentUserFeatures.UserFeatures),
                (user, features) => new { user, features })
            .DistinctUntilChanged()
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(data => IsProUser = data.features.UsesAtLeastOneProProduct())
            .DisposeLaterBy(compositeDisposable);
        
        currentTextsViewModel.ObserveProperty(self => self.CurrentTexts)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => RaisePropertyChanged(nameof(BannerMessage))).DisposeLaterBy(compositeDisposable);
    }
    
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
