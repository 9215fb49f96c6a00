/*
 * Backs the write page of the features modal, which is visible to users who can access the Write
 * product. It tracks whether the try-pro button shows: it is true whenever the main window's
 * selected tab is not Write. The flag is recomputed on the main scheduler after page-switch
 * requests, display requests and SelectedTab changes. TryDeepLWriteCommand emits a close signal,
 * publishes a statistic, then asks the main window to display its Write page. Dispose ends the
 * subscription and the close subject.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.FeaturesModal;

[RegisterSingleton<IWritePageViewModel, ResolveGroups.Stateless>]
internal sealed class WritePageViewModel : AbstractFeaturesModalPageViewModel, IWritePageViewModel, IDisposable
{
	public override string Title => CurrentTextsViewModel.CurrentTexts.featuresModal_write_title;
	public override FeaturesModalPageIdentifier Identifier => FeaturesModalPageIdentifier.Write;
	/// <summary>
	/// AsObservable hides the subject, so only OpenWriteInMainWindow can emit close signals.
	/// </summary>
	public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();
	private bool isTryProButtonVisible;
	public bool IsTryProButtonVisible
	{
		get => isTryProButtonVisible;
		// Only the constructor's subscription assigns this setter; a notification is raised
		// through SetAndRaisePropertyChanged.
		private set => SetAndRaisePropertyChanged(ref isTryProButtonVisible, value);
	}

	public override bool IsVisible => CurrentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Write);
	
	public ICommand TryDeepLWriteCommand { get; }

	public required ICurrentUserFeatures CurrentUserFeatures { get; init; }
	public required IEventPublisher EventPublisher { get; init; }
	public required IDisplayMainWindow DisplayMainWindow { get; init; }

	private readonly System.Reactive.Disposables.CompositeDisposable compositeDisposable = new();
	private readonly Subject<Unit> closeSignals = new();
	
	public WritePageViewModel(
		IMainWindowStateViewModel mainWindowStateViewModel,
		IObserveMainWindowRequests observeMainWindowRequests,
		IHaveMainScheduler haveMainScheduler
	)
	{
		closeSignals.DisposeLaterBy(compositeDisposable);
		
		TryDeepLWriteCommand = new SimpleCommand(OpenWriteInMainWindow);

		// The field is seeded directly, so no notification fires during construction. If the
		// selected tab is already Write, the button starts hidden.
		isTryProButtonVisible = mainWindowStateViewModel.SelectedTab != MainWindowTab.Write;
		
		// The two request streams and the SelectedTab change are each reduced to Unit, because
		// only the signal matters. The handler rereads SelectedTab instead of using any payload.
		observeMainWindowRequests
			.ObserveMainWindowPageSwitchRequest
			.Merge(observeMainWindowRequests.ObserveDisplayMainWindowRequest)
			.SelectUnit()
			.Merge(mainWindowStateViewModel.ObserveProperty(nameof(IMainWindowStateViewModel.SelectedTab)).SelectUnit())
			.ObserveOn(haveMainScheduler.MainScheduler)
			.Subscribe(_ => IsTryProButtonVisible = mainWindowStateViewModel.SelectedTab != MainWindowTab.Write)
			.DisposeLaterBy(compositeDisposable);
	}

	private void OpenWriteInMainWindow()
	{
		// Subject subscribers that do not switch schedulers run inside this call, before the
		// statistic is published and the window is shown.
		closeSignals.OnNextUnit();
		EventPublisher.Publish(new FeaturesModalStatistic(FeaturesModalStatistic.Action.OpenWrite, FeaturesModalStatistic.OpenedFrom.In_App, ViewOpenedKind.FeaturesModal));
		DisplayMainWindow.DisplayWindow(MainWindowPage.Write);
	}

	public override void OnItemClick()
	{
		EventPublisher.Publish(new FeaturesModalStatistic(FeaturesModalStatistic.Action.Write, FeaturesModalStatistic.OpenedFrom.In_App, ViewOpenedKind.FeaturesModal));
	}

	public void Dispose()
	{
		compositeDisposable.Dispose();
	}
}
