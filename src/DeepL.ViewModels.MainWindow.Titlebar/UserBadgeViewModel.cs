/*
 * Drives the title bar user badge: a visible flag, a single uppercase initial and a small menu
 * with account page and logout entries. One subscription to user changes, seeded with the current
 * user and observed on the main scheduler, recomputes visibility and the initial from the name or
 * e-mail. It lives in a CompositeDisposable released by Dispose. The account and logout commands
 * close the menu and publish a UserBadgeMenuStatistic tagged with the window's current
 * SelectedViewOpenedKind, then open the account page or start logout.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Oidc;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow.Titlebar;

[GenerateInterface(true)]
[MapToSingleton<IUserBadgeViewModel>]
internal sealed class UserBadgeViewModel : ViewModelBase, IUserBadgeViewModel, IContainerInstance, IDisposable
{
	private readonly CompositeDisposable compositeDisposable = new();
	private readonly IMainWindowStateViewModel mainWindowStateViewModel;
	private readonly IEventPublisher eventPublisher;
	private bool isUserBadgeVisible;
	private bool isUserBadgeMenuOpen;
	/// <summary>
	/// Starts empty rather than null so bindings have a value before the first update runs on the
	/// main scheduler.
	/// </summary>
	private string userInitials = string.Empty;

	public bool IsUserBadgeVisible
	{
		get => isUserBadgeVisible;
		private set => SetAndRaisePropertyChanged(ref isUserBadgeVisible, value);
	}

	public string UserInitials
	{
		get => userInitials;
		private set => SetAndRaisePropertyChanged(ref userInitials, value);
	}

	public bool IsUserBadgeMenuOpen
	{
		get => isUserBadgeMenuOpen;
		// Public setter so the view can close the menu too; no grace period applies here, unlike
		// the burger menu.
		set => SetAndRaisePropertyChanged(ref isUserBadgeMenuOpen, value);
	}

	public ICommand OpenUserBadgeMenuCommand { get; }
	public ICommand ShowAccountCommand { get; }
	public ICommand LogoutCommand { get; }

	public UserBadgeViewModel(
		IEventPublisher eventPublisher,
		IMainWindowStateViewModel mainWindowStateViewModel,
		IDisplayExternalSites displayExternalSites,
		IOidcViewModel oidcViewModel,
		ICurrentUser currentUser,
		IHaveMainScheduler haveMainScheduler)
	{
		this.eventPublisher = eventPublisher;
		this.mainWindowStateViewModel = mainWindowStateViewModel;

		OpenUserBadgeMenuCommand = new SimpleCommand(() =>
		{
			IsUserBadgeMenuOpen = true;
		});

		ShowAccountCommand = new SimpleCommand(() =>
		{
			IsUserBadgeMenuOpen = false;
			SendClickStatistic(UserBadgeMenuStatistic.UserBadgeMenuItem.AccountPage);
			displayExternalSites.ShowAccountPage(this.mainWindowStateViewModel.SelectedViewOpenedKind);
		});

		// The statistic is sent before the menu closes, and the logout task is returned to the
		// async command.
		LogoutCommand = new SimpleAsyncCommand(() =>
		{
			SendClickStatistic(UserBadgeMenuStatistic.UserBadgeMenuItem.Logout);
			IsUserBadgeMenuOpen = false;

			return oidcViewModel.LogoutAsync();
		});

		// Calls the extension method in static form; the subscription is still added to
		// compositeDisposable.
		Utilities.Extensions.DisposableExtensions.DisposeLaterBy(
			currentUser
				.ObserveUserChanges
				.StartWith(currentUser.User)
				.ObserveOn(haveMainScheduler.MainScheduler)
				.Subscribe(user =>
				{
					var userTextToDisplay = DetermineUsername(user);

					// Hidden when the chosen text is blank or the user has no account, even if a
					// name exists.
					IsUserBadgeVisible = !string.IsNullOrWhiteSpace(userTextToDisplay) && user.UsingAnAccount;

					// Takes the first character uppercased with the current culture; e.g. name
					// "anna" gives "A", a blank name with an e-mail starting with "b" gives "B",
					// and neither gives an empty string.
					UserInitials = userTextToDisplay is { Length: > 0 }
						? Char.ToUpper(userTextToDisplay[0]).ToString()
						: string.Empty;
				}),
			compositeDisposable);
	}

	/// <summary>
	/// Name wins over EMail; whitespace-only values count as missing, so the result is empty only
	/// when both are blank.
	/// </summary>
	private static string DetermineUsername(IUser user)
	{
		if (!string.IsNullOrWhiteSpace(user.Name))
			return user.Name;
		if (!string.IsNullOrWhiteSpace(user.EMail))
			return user.EMail;
		return string.Empty;
	}

	private void SendClickStatistic(UserBadgeMenuStatistic.UserBadgeMenuItem clickedItem) =>
		eventPublisher.Publish(new UserBadgeMenuStatistic(clickedItem, mainWindowStateViewModel.SelectedViewOpenedKind));

	public void Dispose() => compositeDisposable.Dispose();
}
