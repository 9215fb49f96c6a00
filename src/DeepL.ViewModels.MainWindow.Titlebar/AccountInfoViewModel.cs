/*
 * Backs the title bar's account area by turning the current user, that user's per-product features
 * and the localized texts into bindable properties: login state, name, masked e-mail, product
 * badges and an upgrade promotion. It also offers commands for sign-up, login and the upgrade
 * page. The constructor combines three observables so that UpdateUserData reruns on the main
 * scheduler whenever any of them changes. Small subscriptions re-raise the computed visibility
 * flags that depend on changed properties. Promotion text, link text and the upgrade page's
 * campaign are all chosen from the same two inputs, translator Pro status and the Write service
 * level, and Dispose ends every subscription.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Utm;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Oidc.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow.Titlebar
{
    internal sealed class AccountInfoViewModel : ViewModelBase, IAccountInfoViewModel, IContainerInstance
    {
        /// <summary>
        /// Passed to ShortenAt as the replacement text when ShortenedEmail is built from the user's
        /// e-mail, while Email keeps the unaltered address.
        /// </summary>
        private static readonly string mailReplacement = "****";

        /// <summary>
        /// Owns all four subscriptions made in the constructor, so disposing it stops any further
        /// updates of the properties.
        /// </summary>
        private readonly CompositeDisposable compositeDisposable = new();
        private readonly IHiddenMenuAvailable hiddenMenuAvailable;

        /// <summary>
        /// These fields start as false or empty, so until the first combined emission reaches the
        /// main scheduler the view shows a logged-out state with no badges and no promotion.
        /// </summary>
        private bool isLoggedIn = false;
        private string username = string.Empty;
        private string shortenedEmail = string.Empty;
        private string email = string.Empty;
        private string translatorProductName = string.Empty;
        private bool isTranslatorProductBadgeVisible = false;
        private bool isTranslatorPro = false;
        private bool isTranslateAvailable = false;
        private string writeProductName = string.Empty;
        private bool isWriteProductBadgeVisible = false;
        private bool isWritePro = false;
        private bool isWriteProAvailable = false;
        private bool isPromotionVisible = false;
        private string promotionText = string.Empty;
        private string promotionLinkText = string.Empty;

        public ICurrentTextsViewModel CurrentTextsViewModel { get; }

        #region User Data

        public bool IsLoggedIn
        {
            get => isLoggedIn;
            private set { SetAndRaisePropertyChanged(ref isLoggedIn, value); }
        }

        /// <summary>
        /// Computed from Username and has no field; the constructor's subscription raises its
        /// change whenever Username changes, and a whitespace-only name counts as hidden.
        /// </summary>
        public bool IsUsernameVisible => !string.IsNullOrWhiteSpace(Username);

        public string Username
        {
            get => username;
            private set { SetAndRaisePropertyChanged(ref username, value); }
        }

        public bool IsShortenedEmailVisible => !string.IsNullOrWhiteSpace(ShortenedEmail);

        public string ShortenedEmail
        {
            get => shortenedEmail;
            private set { SetAndRaisePropertyChanged(ref shortenedEmail, value); }
        }

        /// <summary>
        /// Read from hiddenMenuAvailable on every get rather than cached in a field.
        /// </summary>
        public bool IsEmailToolTipVisible => hiddenMenuAvailable.IsHiddenMenuAvailable;

        public string Email
        {
            get => email;
            private set { SetAndRaisePropertyChanged(ref email, value); }
        }

        public string TranslatorProductName
        {
            get => translatorProductName;
            private set { SetAndRaisePropertyChanged(ref translatorProductName, value); }
        }

        public bool IsTranslatorPro
        {
            get => isTranslatorPro;
            private set { SetAndRaisePropertyChanged(ref isTranslatorPro, value); }
        }

        public bool IsTranslateProductAvailable
        {
            get => isTranslateAvailable;
            private set { SetAndRaisePropertyChanged(ref isTranslateAvailable, value); }
        }

        public string WriteProductName
        {
            get => writeProductName;
            private set { SetAndRaisePropertyChanged(ref writeProductName, value); }
        }

        public bool IsWritePro
        {
            get => isWritePro;
            private set { SetAndRaisePropertyChanged(ref isWritePro, value); }
        }

        public bool IsWriteProductAvailable
        {
            get => isWriteProAvailable;
            private set { SetAndRaisePropertyChanged(ref isWriteProAvailable, value); }
        }

        public bool IsTranslatorProductBadgeVisible 
        {
            get => isTranslatorProductBadgeVisible;
            private set { SetAndRaisePropertyChanged(ref isTranslatorProductBadgeVisible, value); }
        }

        public bool IsWriteProductBadgeVisible
        {
            get => isWriteProductBadgeVisible;
            private set { SetAndRaisePropertyChanged(ref isWriteProductBadgeVisible, value); }
        }

        /// <summary>
        /// The separator needs both badges and the area needs either one. For example, Translator
        /// Free with Write Disabled shows the area but hides the separator. Both are computed, so
        /// they are raised by hand.
        /// </summary>
        public bool IsProductBadgeSeparatorVisible => IsTranslatorProductBadgeVisible && IsWriteProductBadgeVisible;
        public bool IsProductBadgeAreaVisible => IsTranslatorProductBadgeVisible || IsWriteProductBadgeVisible;

        public bool IsPromotionVisible
        {
            get => isPromotionVisible;
            private set { SetAndRaisePropertyChanged(ref isPromotionVisible, value); }
        }

        public string PromotionText
        {
            get => promotionText;
            private set { SetAndRaisePropertyChanged(ref promotionText, value); }
        }

        public string PromotionLinkText
        {
            get => promotionLinkText;
            private set { SetAndRaisePropertyChanged(ref promotionLinkText, value); }
        }

        #endregion

        public ICommand ShowSignUpCommand { get; }
        public ICommand LoginCommand { get; }

        public ICommand ShowProPageCommand { get; }

        public AccountInfoViewModel(IMainWindowStateViewModel mainWindowStateViewModel,
                                    ICurrentTextsViewModel currentTextsViewModel,
                                    IDisplayExternalSites displayExternalSites,
                                    IDisplayOidcLogin displayOidcLogin,
                                    IHaveMainScheduler haveMainScheduler,
                                    IHiddenMenuAvailable hiddenMenuAvailable,
                                    ICurrentUser currentUser,
                                    ICurrentUserFeatures currentUserFeatures, IDisplayOidcSignUp displayOidcSignUp)
        {
            CurrentTextsViewModel = currentTextsViewModel;
            this.hiddenMenuAvailable = hiddenMenuAvailable;

            // Sign-up always passes the ProductDialog campaign, whatever the user's current tier.
            ShowSignUpCommand = new SimpleCommand(() => {
                displayOidcSignUp.Show(UtmCampaign.ProductDialog.ToParameterString());
            });

            LoginCommand = new SimpleCommand(displayOidcLogin.Show);

            ShowProPageCommand = new SimpleCommand(() => {
                // Uses isTranslatorPro as last set by UpdateUserData, but reads the Write service
                // level fresh at click time. Example: Translator Pro with Write Free gives
                // AccountMenuProductBadge, and if Write is also under free access the Write
                // upgrade site opens instead of the general one.
                var utmCampaign = DeterminePromotionUtmCampaign(isTranslatorPro, currentUserFeatures.UserFeatures.Write.ServiceLevel);
                if (isTranslatorPro && currentUserFeatures.UserFeatures.IsUsingFreeAccessForProduct(UserProduct.Write))
                {
                    displayExternalSites.ShowWriteProSite(utmCampaign, mainWindowStateViewModel.SelectedViewOpenedKind);
                }
                else
                {
                    displayExternalSites.ShowProSite(utmCampaign, mainWindowStateViewModel.SelectedViewOpenedKind);
                }
            });

            // The visibility flags have no setters, so each dependent name is raised by hand when
            // its source property changes.
            this.ObserveProperty(nameof(Username)).Subscribe((_) => RaisePropertyChanged(nameof(IsUsernameVisible))).DisposeLaterBy(compositeDisposable);
            this.ObserveProperty(nameof(ShortenedEmail)).Subscribe((_) => RaisePropertyChanged(nameof(IsShortenedEmailVisible))).DisposeLaterBy(compositeDisposable);

            // Raises all four badge-related names when either product name changes, because the
            // computed separator and area flags cannot notify on their own.
            this.ObserveProperty(nameof(WriteProductName), nameof(TranslatorProductName))
                .Subscribe(_ =>
                {
                    RaisePropertyChanged(nameof(IsTranslatorProductBadgeVisible));
                    RaisePropertyChanged(nameof(IsWriteProductBadgeVisible));
                    RaisePropertyChanged(nameof(IsProductBadgeSeparatorVisible));
                    RaisePropertyChanged(nameof(IsProductBadgeAreaVisible));
                }).DisposeLaterBy(compositeDisposable);

            // StartWith on each source makes CombineLatest emit at once with the current text,
            // user and features instead of waiting for all three to emit. After that, any single
            // change reruns UpdateUserData with the latest values of the other two. The
            // CurrentTexts value itself is discarded and only triggers a rerun, so localized names
            // and promotions follow a language switch. ObserveOn moves every update onto the main
            // scheduler, where the setters and their notifications then run.
            currentTextsViewModel.ObserveProperty("CurrentTexts")
                .StartWith(string.Empty)
                .CombineLatest(currentUser.ObserveUserChanges.StartWith(currentUser.User),
                    currentUserFeatures.ObserveUserFeatureChanges.StartWith(currentUserFeatures.UserFeatures),
                    (_, user, features) => new { user, features })
                .ObserveOn(haveMainScheduler.MainScheduler)
                .Subscribe(data =>
                {
                    UpdateUserData(data.user, data.features);
                }).DisposeLaterBy(compositeDisposable);
        }

        /// <summary>
        /// Rebuilds every displayed value from one user and feature snapshot, so the properties
        /// never mix data from different emissions.
        /// </summary>
        private void UpdateUserData(IUser user, UserFeatures userFeatures)
        {
            IsLoggedIn = user.UsingAnAccount;

            Username = user.Name;
            ShortenedEmail = user.EMail.ShortenAt('@', mailReplacement);
            Email = user.EMail;

            IsTranslatorPro = userFeatures.IsUsingProAccessForProduct(UserProduct.Translate);
            IsTranslateProductAvailable = userFeatures.CanAccessProduct(UserProduct.Translate);
            // Free maps to the localized plans title, Pro to the literal Pro, and any other level,
            // Disabled included, to an empty name. Badge visibility is decided separately by the
            // Disabled check below.
            TranslatorProductName = userFeatures.Translator.ServiceLevel switch
            {
                UserFeaturesServiceLevel.Free => CurrentTextsViewModel.CurrentTexts.doctrans_plans_anonymous_title,
                UserFeaturesServiceLevel.Pro => "Pro",
                _ => string.Empty
            };
            IsTranslatorProductBadgeVisible = userFeatures.Translator.ServiceLevel != UserFeaturesServiceLevel.Disabled;

            IsWritePro = userFeatures.IsUsingProAccessForProduct(UserProduct.Write);
            IsWriteProductAvailable = userFeatures.CanAccessProduct(UserProduct.Write);
            // Mirrors the translator mapping for Write, so both badges are labelled the same way
            // for the same tier.
            WriteProductName = userFeatures.Write.ServiceLevel switch
            {
                UserFeaturesServiceLevel.Free => CurrentTextsViewModel.CurrentTexts.doctrans_plans_anonymous_title,
                UserFeaturesServiceLevel.Pro => "Pro",
                _ => string.Empty
            };
            IsWriteProductBadgeVisible = userFeatures.Write.ServiceLevel != UserFeaturesServiceLevel.Disabled;

            // The promotion is blanked for anonymous users. Both texts must be non-whitespace for
            // it to show, so a pair for which the helpers return empty hides it. For example,
            // Translator Pro with Write Pro yields empty text and an empty link.
            PromotionText = IsLoggedIn ? DeterminePromotionText(IsTranslatorPro, userFeatures.Write.ServiceLevel) : string.Empty;
            PromotionLinkText = IsLoggedIn ? DeterminePromotionLinkText(IsTranslatorPro, userFeatures.Write.ServiceLevel) : string.Empty;
            IsPromotionVisible = !string.IsNullOrWhiteSpace(PromotionText) && !string.IsNullOrWhiteSpace(PromotionLinkText);

            // Badge visibility is assigned after the product names, so these raises come after
            // both badge flags hold their final values, whatever the timing of the name
            // subscription.
            RaisePropertyChanged(nameof(IsProductBadgeSeparatorVisible));
            RaisePropertyChanged(nameof(IsProductBadgeAreaVisible));
        }

        /// <summary>
        /// Four cases give text. Translator Pro with Write Free promotes Write. Not Pro with Write
        /// Free promotes plans. Not Pro with Write Pro promotes text translation. Every other pair
        /// gives empty text.
        /// </summary>
        private string DeterminePromotionText(bool isTranslPro, UserFeaturesServiceLevel writeServiceLevel)
        {
            return isTranslPro
                ? writeServiceLevel == UserFeaturesServiceLevel.Free
                    ? CurrentTextsViewModel.CurrentTexts.accountInfo_promotion_write
                    : string.Empty
                : writeServiceLevel switch
                {
                    UserFeaturesServiceLevel.Free => CurrentTextsViewModel.CurrentTexts.accountInfo_promotion_plans,
                    UserFeaturesServiceLevel.Pro => CurrentTextsViewModel.CurrentTexts.accountInfo_promotion_textTranslation,
                    _ => string.Empty
                };
        }

        /// <summary>
        /// Must stay branch-for-branch aligned with DeterminePromotionText, since
        /// IsPromotionVisible needs both strings non-empty. For example, not Pro with Write Pro
        /// pairs the try_pro_for_free_short link with the text-translation promotion.
        /// </summary>
        private string DeterminePromotionLinkText(bool isPro, UserFeaturesServiceLevel writeServiceLevel)
        {
            return isPro
                ? writeServiceLevel == UserFeaturesServiceLevel.Free
                    ? CurrentTextsViewModel.CurrentTexts.app_upgradeToWritePro
                    : string.Empty
                : writeServiceLevel switch
                {
                    UserFeaturesServiceLevel.Free => CurrentTextsViewModel.CurrentTexts.app_try_plan_for_free,
                    UserFeaturesServiceLevel.Pro => CurrentTextsViewModel.CurrentTexts.try_pro_for_free_short,
                    _ => string.Empty
                };
        }

        /// <summary>
        /// Uses the same branches, but the empty cases fall back to ProductPage, so the upgrade
        /// command still gets a campaign even when no promotion is shown.
        /// </summary>
        private static UtmCampaign DeterminePromotionUtmCampaign(bool isPro, UserFeaturesServiceLevel writeServiceLevel)
        {
            return isPro
                ? writeServiceLevel == UserFeaturesServiceLevel.Free
                    ? UtmCampaign.AccountMenuProductBadge
                    : UtmCampaign.ProductPage
                : writeServiceLevel switch
                {
                    UserFeaturesServiceLevel.Free => UtmCampaign.AccountMenuPlansPromo,
                    UserFeaturesServiceLevel.Pro => UtmCampaign.AccountMenuTranslatePromo,
                    _ => UtmCampaign.ProductPage
                };
        }

        /// <summary>
        /// Stops the four subscriptions; after this the properties keep their last values and no
        /// longer follow user, feature or text changes.
        /// </summary>
        public void Dispose()
        {
            compositeDisposable.Dispose();
        }
    }
}
