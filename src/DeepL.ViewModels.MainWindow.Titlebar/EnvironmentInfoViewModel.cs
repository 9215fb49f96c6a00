/*
 * Provides environment details for display: the server string and the host of the text translator
 * URL, both fixed at construction, plus admin and pro-country flags that two subscriptions keep
 * current. Each subscription is seeded with the present value via StartWith, observed on the main
 * scheduler and held in a CompositeDisposable that Dispose releases. IsEnvironmentInfoVisible is
 * computed once from hidden-menu availability and a non-default server.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Shell;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Translator.Bridge;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow.Titlebar;

[GenerateInterface(true)]
[MapToSingleton<IEnvironmentInfoViewModel>]
internal sealed class EnvironmentInfoViewModel : ViewModelBase, IEnvironmentInfoViewModel, IDisposable
{
	private readonly CompositeDisposable compositeDisposable = new();
	private bool isProCountry;
	private bool isAdmin;

	public bool IsEnvironmentInfoVisible { get; }

	public string Server { get; }
	public string TextTranslatorUrl { get; }

	public bool IsAdmin
	{
		get => isAdmin;
		private set => SetAndRaisePropertyChanged(ref isAdmin, value);
	}

	public bool IsProCountry
	{
		get => isProCountry;
		private set => SetAndRaisePropertyChanged(ref isProCountry, value);
	}

	public EnvironmentInfoViewModel(
		IServerInformation serverInformation,
		ICurrentAdminStatus currentAdminStatus,
		ICurrentProCountryState currentProCountryState,
		IHaveMainScheduler haveMainScheduler,
		ITextTranslatorViewModel textTranslatorViewModel,
		IHiddenMenuAvailable hiddenMenuAvailable)
	{
		Server = serverInformation.Server.ToString();
		// Only the host part of the translator URL is kept.
		TextTranslatorUrl = new Url(textTranslatorViewModel.Url).Host;

		currentAdminStatus
			.ObserveAdminStatusChanges
			.StartWith(currentAdminStatus.AdminStatus)
			.ObserveOn(haveMainScheduler.MainScheduler)
			.Subscribe(adminStatus =>
			{
				// True only for AdminStatus.Admin; any other status clears it.
				IsAdmin = adminStatus == AdminStatus.Admin;
			})
			.DisposeLaterBy(compositeDisposable);

		currentProCountryState
			.ObserveProCountryChanges
			.StartWith(currentProCountryState.ProCountry)
			.ObserveOn(haveMainScheduler.MainScheduler)
			.Subscribe(proCountryState =>
			{
				IsProCountry = proCountryState == ProCountryState.ProCountry;
			})
			.DisposeLaterBy(compositeDisposable);

		// Evaluated once; both conditions must hold, and nothing updates it later.
		IsEnvironmentInfoVisible =
			hiddenMenuAvailable.IsHiddenMenuAvailable && serverInformation.Server != default;
	}

	public void Dispose() => compositeDisposable.Dispose();
}
