/*
 * Backs the title bar's burger menu with an open flag, visibility flags for the menu items and one
 * command per menu entry. Every command except the opening one first closes the menu. All commands
 * except the hidden-menu one publish a BurgerMenuStatistic tagged with the window's current
 * SelectedViewOpenedKind, then hand off to a display, routing, clipboard, installer or logout
 * service. Two reactive subscriptions keep the account, logout and features items current; each is
 * seeded with the present value and observed on the main scheduler. Both live in one
 * CompositeDisposable that Dispose releases, and reopening the menu is blocked for a grace time
 * after it closes.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Preferences.Display;
using DeepL.Utilities.Constants;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Url;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow.Titlebar;

[GenerateInterface(true)]
[MapToSingleton<IBurgerMenuViewModel>]
internal sealed class BurgerMenuViewModel : ViewModelBase, IBurgerMenuViewModel, IContainerInstance, IDisposable
{
	/// <summary>
	/// Owns both constructor subscriptions so Dispose can end them together.
	/// </summary>
	private readonly CompositeDisposable compositeDisposable = new();

	private readonly IEventPublisher eventPublisher;
	private readonly IMainWindowStateViewModel mainWindowStateViewModel;
	private bool isFeaturesModalItemVisible;
	private bool isAccountMenuItemVisible;
	private bool isLogoutMenuItemVisible;
	private bool isBurgerMenuOpen;
	/// <summary>
	/// Appended to the base URL's full path by plain string concatenation, with no separator
	/// inserted.
	/// </summary>
	private static readonly string crossPromotionUrlPath = "app";
	
	/// <summary>
	/// Null until the menu has been closed once, so the first open is never suppressed.
	/// </summary>
	private DateTimeOffset? lastPopupCloseTimestamp;

	public bool IsBurgerMenuOpen
	{
		get => isBurgerMenuOpen;
		// Any false assignment refreshes the close timestamp, even when the menu is already
		// closed. A true assignment within AppConstants.PopupCloseGraceTime of that timestamp
		// returns without changing the flag or raising a notification; e.g. closing at time t and
		// requesting an open before t plus the grace time leaves the menu closed.
		set
		{
			if (!value)
				lastPopupCloseTimestamp = DateTimeOffset.Now;

			//Only allow reopening if grace period has passed
			if (value && lastPopupCloseTimestamp.HasValue 
			          && DateTimeOffset.Now - lastPopupCloseTimestamp.Value <= AppConstants.PopupCloseGraceTime)
				return;

			SetAndRaisePropertyChanged(ref isBurgerMenuOpen, value);
		}
	}

	/// <summary>
	/// Read once in the constructor; it never changes and raises no notification.
	/// </summary>
	public bool IsHiddenMenuItemVisible { get; }

	public bool IsAccountMenuItemVisible
	{
		get => isAccountMenuItemVisible;
		private set => SetAndRaisePropertyChanged(ref isAccountMenuItemVisible, value);
	}

	public bool IsLogoutMenuItemVisible
	{
		get => isLogoutMenuItemVisible;
		private set => SetAndRaisePropertyChanged(ref isLogoutMenuItemVisible, value);
	}

	public ICommand ShowBurgerMenuCommand { get; }
	public ICommand ShowPreferencesCommand { get; }
	public ICommand CheckForUpdatesCommand { get; }
	public ICommand ShowPrivacyCommand { get; }
	public ICommand ShowAboutCommand { get; }
	public ICommand ShowFeaturesModalCommand { get; }
	public ICommand ShowSupportCommand { get; }
	public ICommand ShowCrossPromotionCommand { get; }
	public ICommand CopyShareLinkCommand { get; }
	public ICommand ShowHiddenMenuCommand { get; }
	public ICommand ShowAccountCommand { get; }
	public ICommand CloseAppCommand { get; }
	public ICommand LogoutCommand { get; }

	/// <summary>
	/// Has no setter; the feature subscription writes the field and raises the change notification
	/// itself.
	/// </summary>
	public bool IsFeaturesModalItemVisible => isFeaturesModalItemVisible;

	public BurgerMenuViewModel(
		ICurrentTextsViewModel currentTextsViewModel,
		ICurrentUser currentUser,
		IMainWindowStateViewModel mainWindowStateViewModel,
		IOidcViewModel oidcViewModel,
		IDisplayExternalSites displayExternalSites,
		IDisplayPreferencesView displayPreferencesView,
		ISwitchMainWindowPage switchMainWindowPage,
		IDisplayFeaturesModalView displayFeaturesModalView,
		IDisplayHiddenMenu displayHiddenMenu,
		ICloseApplicationBehaviour closeApplicationBehaviour,
		IEventPublisher eventPublisher,
		Models.Browser.IClipboardWriter clipboardWriter,
		IBaseRouteConfiguration baseRouteConfiguration,
		IRouteConfiguration routeConfiguration,
		IHiddenMenuAvailable hiddenMenuAvailable,
		IHaveMainScheduler haveMainScheduler,
		ICurrentUserFeatures currentUserFeatures,
		Installer.IInstaller installer,
		IRestart restart)
	{
		this.eventPublisher = eventPublisher;
		this.mainWindowStateViewModel = mainWindowStateViewModel;

		IsHiddenMenuItemVisible = hiddenMenuAvailable.IsHiddenMenuAvailable;

		// The statistic is published even when the grace period suppresses the open.
		ShowBurgerMenuCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = true;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.OpenedClassic);
		});
		ShowPrivacyCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.PrivacyPolicy);

			displayExternalSites.ShowPrivacyPolicySite(this.mainWindowStateViewModel.SelectedViewOpenedKind);
		});
		ShowPreferencesCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.Settings);
			displayPreferencesView.Show(ShowPreferencePage.General);
		});
		CheckForUpdatesCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.CheckForUpdates);
			// With an update ready, the "{0}" placeholder in the localized text is replaced by the
			// new version and the notification carries a restart action; otherwise a plain
			// no-updates notification is published.
			if (installer.IsUpdateAvailable)
			{
				var newVersionMessage = currentTextsViewModel.CurrentTexts.app_new_version_restart
					.Replace("{0}", installer.UpdatedToVersion);
				this.eventPublisher.Publish(new Notification(newVersionMessage, currentTextsViewModel.CurrentTexts.app_restart, new SimpleCommand(() =>
				{
					restart.Restart();
				})));
			}
			else
				this.eventPublisher.Publish(new Notification(currentTextsViewModel.CurrentTexts.generalPreferences_checkForUpdate_noUpdatesAvailable));
		});
		ShowAboutCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.About);
			// The overlay is set before the page switch.
			this.mainWindowStateViewModel.SelectedOverlay = MainWindowOverlay.About;
			switchMainWindowPage.SwitchPage(MainWindowPage.About);
		});
		ShowFeaturesModalCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.AppFeatures);
			displayFeaturesModalView.Show(
				FeaturesModalOpenedFrom.MainMenu,
				FeaturesModalPageIdentifier.PaywallWithoutDocTransUpsell);
		});
		ShowSupportCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.Support);
			// Passes ViewOpenedKind.Desktop rather than the window's current kind.
			displayExternalSites.ShowSupportSite(ViewOpenedKind.Desktop);
		});
		ShowCrossPromotionCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.CrossPromotion);
			displayExternalSites.ShowExternalSite(
				baseRouteConfiguration.BaseUrl.FullPathWithQuery + crossPromotionUrlPath,
				this.mainWindowStateViewModel.SelectedViewOpenedKind,
				false,
				utmCampaign: UtmCampaign.NativeCrossPromotion);
		});
		// The menu closes and the statistic is sent before the clipboard write is awaited; a
		// notification lasting five seconds appears only when the write reports success, and a
		// failed write shows nothing.
		CopyShareLinkCommand = new SimpleAsyncCommand(async () =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.ShareWithFriends);
			// ShareQuery adds utm_source, utm_campaign and utm_medium to the share URL before its
			// full path with query is copied.
			var success = await clipboardWriter.WriteTextToClipboardAsync(
				routeConfiguration.ShareUrl
					.AppendQuery(new ShareQuery(UtmMedium.MenuApp, UtmCampaign.WindowsAndroid))
					.FullPathWithQuery);

			if (success)
				this.eventPublisher.Publish(new Notification(currentTextsViewModel.CurrentTexts.app_shareWithFriends_notification)
				{
					Lifetime = TimeSpan.FromSeconds(5),
				});
		});
		// Unlike the other items, this sends no click statistic.
		ShowHiddenMenuCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			displayHiddenMenu.Show();
		});
		CloseAppCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.Exit);
			closeApplicationBehaviour.ShowClose();
		});
		ShowAccountCommand = new SimpleCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.AccountPage);
			displayExternalSites.ShowAccountPage(this.mainWindowStateViewModel.SelectedViewOpenedKind);
		});
		// The logout task is returned to the async command rather than awaited here.
		LogoutCommand = new SimpleAsyncCommand(() =>
		{
			IsBurgerMenuOpen = false;
			SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem.Logout);

			return oidcViewModel.LogoutAsync();
		});

		// StartWith delivers the current user at once so visibility is right before any change,
		// and ObserveOn raises the property changes on the main scheduler. The account and logout
		// items both follow UsingAnAccount.
		currentUser
			.ObserveUserChanges
			.StartWith(currentUser.User)
			.ObserveOn(haveMainScheduler.MainScheduler)
			.Subscribe(user =>
			{
				IsAccountMenuItemVisible = user.UsingAnAccount;
				IsLogoutMenuItemVisible = user.UsingAnAccount;
			})
			.DisposeLaterBy(compositeDisposable);

		currentUserFeatures
			.ObserveUserFeatureChanges
			.StartWith(currentUserFeatures.UserFeatures)
			.ObserveOn(haveMainScheduler.MainScheduler)
			.Subscribe(userFeatures =>
			{
				// Visible when the user can access at least one of Write, DesktopTranslation or
				// Video; e.g. Video access alone is enough.
				isFeaturesModalItemVisible =
					userFeatures.CanAccessProduct(UserProduct.Write)
					|| userFeatures.CanAccessProduct(UserProduct.DesktopTranslation)
					|| userFeatures.CanAccessProduct(UserProduct.Video);

				RaisePropertyChanged(nameof(IsFeaturesModalItemVisible));
			})
			.DisposeLaterBy(compositeDisposable);
	}

	/// <summary>
	/// Tags each click with the item and the view opened kind read at click time.
	/// </summary>
	private void SendClickStatistic(BurgerMenuStatistic.BurgerMenuItem clickedItem)
		=> eventPublisher.Publish(new BurgerMenuStatistic(clickedItem, mainWindowStateViewModel.SelectedViewOpenedKind));

	/// <summary>
	/// Ends both the user and the feature subscriptions.
	/// </summary>
	public void Dispose() => compositeDisposable.Dispose();

	/// <summary>
	/// Adds utm_source fixed to "windows", then campaign and medium converted through
	/// ToParameterString.
	/// </summary>
	private sealed class ShareQuery : UrlQuery
	{
		public ShareQuery(UtmMedium utmMedium, UtmCampaign utmCampaign)
		{
			AddParameter("utm_source", "windows");
			AddParameter("utm_campaign", utmCampaign.ToParameterString());
			AddParameter("utm_medium", utmMedium.ToParameterString());
		}
	}
}
