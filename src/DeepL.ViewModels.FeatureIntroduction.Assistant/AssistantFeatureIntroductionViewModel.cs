/*
 * View model for a window introducing a floating-icon feature. It builds its texts from the
 * current text set and exposes three commands. Each command publishes a closing statistic, calls
 * Signal on the session manager and pushes one value on the close stream. OnShow publishes the
 * start and screen statistics. The text properties are rebuilt on every read and re-announced on
 * the main scheduler whenever the current texts change. Dispose releases both the text
 * subscription and the close subject.
 */
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;
using System;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;

namespace DeepL.ViewModels.FeatureIntroduction.Assistant;

public interface IAssistantFeatureIntroductionViewModel
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    IObservable<Unit> ObserveCloseSignals { get; }
    ICommand CloseCommand { get; }
    ICommand AcceptCommand { get; }
    UiString SettingsText { get; }
    UiString DescriptionText { get; }
    void OnShow();
}
sealed class AssistantFeatureIntroductionViewModel : ViewModelBase,
    IAssistantFeatureIntroductionViewModel,
    IScopeInstance,
    IDisposable
{
    private readonly IEventPublisher eventPublisher;
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    /// <summary>
    /// Exposes the subject only as an observable, so subscribers can listen but not emit; a value
    /// arrives once a command has published its statistic and signalled the session.
    /// </summary>
    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();
    public ICommand CloseCommand { get; }
    public ICommand AcceptCommand { get; }
    internal ICommand OpenPreferencesCommand { get; }
    /// <summary>
    /// Built anew on each read from the current texts, so a language change appears once
    /// PropertyChanged is raised for it; the lower-case settings word becomes an underlined link
    /// that runs OpenPreferencesCommand.
    /// </summary>
    public UiString SettingsText => new(
        CurrentTextsViewModel.CurrentTexts.FeatureIntroduction_FloatingIcon_SettingsDescription,
        new UiStringWithHyperLinkPart(
            CurrentTextsViewModel.CurrentTexts.app_settings_lower_case,
            "AssistantFeatureIntroductionWindow_Settings")
        {
            HyperLinkCommand = OpenPreferencesCommand,
            Underline = true
        }
    );
    /// <summary>
    /// Also rebuilt per read: plain select-text wording followed by the click-to-translate part in
    /// medium weight.
    /// </summary>
    public UiString DescriptionText => new(
        CurrentTextsViewModel.CurrentTexts.FeatureIntroduction_FloatingIcon_SelectText,
        new UiStringPart(
            CurrentTextsViewModel.CurrentTexts.FeatureIntroduction_FloatingIcon_ClickToTranslate)
        { FontWeight = UiStringWeight.Medium });
    /// <summary>
    /// Owned by this instance and released through compositeDisposable, not on its own.
    /// </summary>
    private readonly Subject<Unit> closeSignals = new();
    private readonly CompositeDisposable compositeDisposable = new();

    public AssistantFeatureIntroductionViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        IHaveMainScheduler haveMainScheduler,
        ISessionManager sessionManager,
        IEventPublisher eventPublisher,
        IDisplayPreferencesView displayPreferencesView)
    {
        this.eventPublisher = eventPublisher;
        CurrentTextsViewModel = currentTextsViewModel;
        // Registers the subject for disposal alongside the text subscription added at the end of
        // the constructor.
        closeSignals.DisposeLaterBy(compositeDisposable);
        CloseCommand = new SimpleCommand(() =>
        {
            SendStatistic(FeatureIntroductionStatistic.Action.Closing, FeatureIntroductionStatistic.Page.AssistantStart, FeatureIntroductionStatistic.ClosingTrigger.Closing);
            sessionManager.Signal();
            closeSignals.OnNextUnit();
        });
        AcceptCommand = new SimpleCommand(() =>
        {
            SendStatistic(FeatureIntroductionStatistic.Action.Closing, FeatureIntroductionStatistic.Page.AssistantStart, FeatureIntroductionStatistic.ClosingTrigger.Accepted);
            sessionManager.Signal();
            closeSignals.OnNextUnit();
        });
        // Shows the general preferences page first, then takes the same statistic, session and
        // close steps as the other commands, with the Preferences trigger.
        OpenPreferencesCommand = new SimpleCommand(() =>
        {
            displayPreferencesView.Show(ShowPreferencePage.PageGeneral);
            SendStatistic(FeatureIntroductionStatistic.Action.Closing, FeatureIntroductionStatistic.Page.AssistantStart, FeatureIntroductionStatistic.ClosingTrigger.Preferences);
            sessionManager.Signal();
            closeSignals.OnNextUnit();
        });
        ((INotifyPropertyChanged)CurrentTextsViewModel)
            .ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                RaisePropertyChanged(nameof(SettingsText));
                RaisePropertyChanged(nameof(DescriptionText));
            })
            .DisposeLaterBy(compositeDisposable);
    }

    public void OnShow()
    {
        // Start carries the default page and trigger; Screen then names the AssistantStart page.
        SendStatistic(FeatureIntroductionStatistic.Action.Start);
        SendStatistic(FeatureIntroductionStatistic.Action.Screen, FeatureIntroductionStatistic.Page.AssistantStart);
    }

    /// <summary>
    /// Page and closingTrigger fall back to their enum defaults when a caller omits them, as the
    /// Start statistic does.
    /// </summary>
    private void SendStatistic(
        FeatureIntroductionStatistic.Action action,
        FeatureIntroductionStatistic.Page page = default,
        FeatureIntroductionStatistic.ClosingTrigger closingTrigger = default)
    {
        eventPublisher.Publish(new FeatureIntroductionStatistic(action)
        {
            FeatureIntroductionPage = page,
            FeatureIntroductionClosingTrigger = closingTrigger
        });
    }
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
