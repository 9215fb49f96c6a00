/*
 * Backs the accessibility preferences page: it shows the UI theme as three flags that act like
 * radio buttons, and lets the user pick the UI language from a list built at construction. The
 * theme flags read and write the shared theming view model. Any UiTheme change, from this page or
 * elsewhere, is marshalled to the main scheduler and re-raises all three flags. A language
 * selection goes through OnSelectedUiLanguageChanged, which may show a confirmation dialog, writes
 * the chosen culture to the culture settings and publishes a statistic with the old and new
 * culture. Both subscriptions live in a CompositeDisposable that Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Models.Localization;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Theming;
using DeepL.Utilities.Events;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Theming;
using DeepL.Utilities.Extensions;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace DeepL.ViewModels.Preferences.Accessibility;

internal sealed class AccessibilityPreferencesPageViewModel : AbstractPreferencesPageViewModel, IAccessibilityPreferencesPageViewModel
{
    private readonly IUiThemingViewModel   uiThemingViewModel;
    private readonly ICulturesViewModel    culturesViewModel;
    private readonly IHaveMainScheduler    haveMainScheduler;
    private readonly ICultureInfoSettingsViewModel cultureInfoSettingsViewModel;
    private readonly IEventPublisher eventPublisher;
    private readonly IDisplayMessageBox displayMessageBox;
    private readonly IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory;
    /// <summary>
    /// Holds the two property subscriptions made in the constructor and is disposed before the base
    /// class.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();

    /// <summary>
    /// Backing field for SelectedUiLanguage. It is changed through SetAndRaisePropertyChanged so
    /// that bindings see every change, including the brief value set when the user declines.
    /// </summary>
    private CultureViewModel selectedUiLanguage;
    /// <summary>
    /// Set once the user confirms a language change. After that, AskUserToAllowUiLanguageChange
    /// returns true without asking. A declined dialog leaves it false, so the next attempt asks
    /// again.
    /// </summary>
    private bool alreadyAskedUserForLanguageChange;
    public override string Title => CurrentTextsViewModel.CurrentTexts.preferences_accessibility_title;
    public override int Index => 2;
    public override ShowPreferencePage ShowPreferencePage => ShowPreferencePage.RelatedOptions;
    public IList<CultureViewModel> PossibleUiLanguages { get; }

    public CultureViewModel SelectedUiLanguage
    {
        get => this.selectedUiLanguage;
        // The setter does not assign the field; OnSelectedUiLanguageChanged decides whether to
        // apply the value, ask first or revert it.
        set => OnSelectedUiLanguageChanged( value );
    }

    public bool IsLightThemeSelected
    {
        get => this.uiThemingViewModel.UiTheme == UiTheme.Light;
        // Only true is acted on. A false write comes from the radio button being cleared when
        // another theme is picked, and that theme has already been set.
        set
        {
            if ( value )
            {
                this.uiThemingViewModel.UiTheme = UiTheme.Light;
            }
        }
    }

    public bool IsDarkThemeSelected
    {
        get => this.uiThemingViewModel.UiTheme == UiTheme.Dark;
        set
        {
            if ( value )
            {
                this.uiThemingViewModel.UiTheme = UiTheme.Dark;
            }
        }
    }

    public bool IsSystemThemeSelected
    {
        get => this.uiThemingViewModel.UiTheme == UiTheme.System;
        set
        {
            if ( value )
            {
                this.uiThemingViewModel.UiTheme = UiTheme.System;
            }
        }
    }

    public AccessibilityPreferencesPageViewModel(
        IUiThemingViewModel uiThemingViewModel,
        ICulturesViewModel  culturesViewModel,
        IHaveMainScheduler  haveMainScheduler,
        ICurrentTextsViewModel currentTextsViewModel,
        ICultureInfoSettingsViewModel cultureInfoSettingsViewModel,
        IEventPublisher eventPublisher,
        IDisplayMessageBox displayMessageBox,
        IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory) : base(currentTextsViewModel, haveMainScheduler)
    {
        this.uiThemingViewModel = uiThemingViewModel;
        this.culturesViewModel  = culturesViewModel;
        this.haveMainScheduler  = haveMainScheduler;
        this.cultureInfoSettingsViewModel = cultureInfoSettingsViewModel;
        this.eventPublisher = eventPublisher;
        this.displayMessageBox = displayMessageBox;
        this.messageBoxButtonInfoFactory = messageBoxButtonInfoFactory;
        // Cultures that Find cannot resolve are dropped, the rest are sorted by native name, and
        // the system default entry is placed first. The list is a snapshot taken at construction.
        this.PossibleUiLanguages =
            cultureInfoSettingsViewModel
               .AvailableCultureInfosForUserSelection
               .Select( culturesViewModel.Find )
               .Where( viewModel => viewModel is not null )
               .Cast<CultureViewModel>()
               .OrderBy( vm => vm.NativeName )
               .Prepend( culturesViewModel.DefaultSystemLanguage )
               .ToList();
        // Assigns the field directly, bypassing the setter, so construction shows no dialog and
        // publishes no statistic.
        this.selectedUiLanguage = DetermineSelectedUiLanguage();
        // Re-derives the selection through the public setter on the main scheduler. An unchanged
        // value returns early in OnSelectedUiLanguageChanged.
        currentTextsViewModel
           .ObserveProperty( nameof( ICurrentTextsViewModel.CurrentOption ) )
           .ObserveOn( haveMainScheduler.MainScheduler )
           .Subscribe( _ => this.SelectedUiLanguage = this.DetermineSelectedUiLanguage() )
           .DisposeLaterBy( this.compositeDisposable );
        this.uiThemingViewModel
           .ObserveProperty( nameof( IUiThemingViewModel.UiTheme ) )
           .ObserveOn( haveMainScheduler.MainScheduler )
           .Subscribe( _ => this.RaisePropertyChanges() )
           .DisposeLaterBy( this.compositeDisposable );
        this.RaisePropertyChanges();
    }

    /// <summary>
    /// Falls back to DefaultSystemLanguage when the OS culture is chosen, or when Find returns null
    /// for the current option's culture.
    /// </summary>
    private CultureViewModel DetermineSelectedUiLanguage()
    {
        CultureViewModel? viewModelForCurrentCulture = this.cultureInfoSettingsViewModel.IsOperatingSystemCultureInfoChosen
                                                          ? null
                                                          : culturesViewModel.Find( CurrentTextsViewModel.CurrentOption.CultureInfo );
        return viewModelForCurrentCulture ?? culturesViewModel.DefaultSystemLanguage;
    }

    private void OnSelectedUiLanguageChanged( CultureViewModel newUiLanguage )
    {
        // Re-selecting the same entry does nothing: no dialog, no settings write and no statistic.
        if( newUiLanguage.Equals( this.selectedUiLanguage ) )
        {
            return;
        }

        // Cultures that IsSimilarTo reports as similar skip the confirmation dialog and are
        // applied straight away.
        if( this.selectedUiLanguage.CultureInfo.IsSimilarTo( newUiLanguage.CultureInfo ) )
        {
            // Captured before the field is overwritten, so the statistic reports the previous
            // language.
            CultureViewModel oldUiLanguage1 = this.selectedUiLanguage;
            this.SetAndRaisePropertyChanged( ref this.selectedUiLanguage, newUiLanguage, nameof( this.SelectedUiLanguage ) );
            this.cultureInfoSettingsViewModel.UserSelectedCultureInfo = newUiLanguage.CultureInfo;
            this.eventPublisher.Publish( 
                new UiLanguageChangedStatistic(
                    oldUiLanguage1.CultureInfo,
                    newUiLanguage.CultureInfo ) );
            return;
        }

        // Declined: the field briefly takes the new value, then an action scheduled on the main
        // scheduler restores the old value and raises SelectedUiLanguage. This pushes the bound
        // selector back. Settings and statistics are left untouched.
        if( !this.AskUserToAllowUiLanguageChange() )
        {
            CultureViewModel oldUiLanguage2 = this.selectedUiLanguage;
            this.SetAndRaisePropertyChanged( ref this.selectedUiLanguage, newUiLanguage );
            haveMainScheduler.MainScheduler.Schedule(
                () => this.SetAndRaisePropertyChanged( ref this.selectedUiLanguage, oldUiLanguage2, nameof( this.SelectedUiLanguage ) ) );
            return;
        }

        CultureViewModel oldUiLanguage = this.selectedUiLanguage;
        this.SetAndRaisePropertyChanged( ref this.selectedUiLanguage, newUiLanguage, nameof( this.SelectedUiLanguage ) );
        this.cultureInfoSettingsViewModel.UserSelectedCultureInfo = newUiLanguage.CultureInfo;
        this.eventPublisher.Publish( new UiLanguageChangedStatistic( oldUiLanguage.CultureInfo, newUiLanguage.CultureInfo ) );
    }

    private bool AskUserToAllowUiLanguageChange()
    {
        // After one confirmed dialog, later changes on this page instance are allowed without
        // asking.
        if( this.alreadyAskedUserForLanguageChange )
        {
            return true;
        }

        // Only the Yes answer, given by the default change-language button, counts as consent.
        // Cancel or any other answer returns false.
        bool result = displayMessageBox.ShowDialog(
                                CurrentTextsViewModel.CurrentTexts.preferences_accessibility_changeLanguage_lostChanges_title,
                                CurrentTextsViewModel.CurrentTexts.preferences_accessibility_changeLanguage_lostChanges_description,
                                new List<MessageBoxButtonInfo>
                                {
                                    this.messageBoxButtonInfoFactory.CreateCancel(),
                                    new()
                                    {
                                        Text = CurrentTextsViewModel.CurrentTexts.preferences_accessibility_changeLanguage,
                                        Style = MessageBoxButtonStyle.Default,
                                        AnswerWhenSelected = MessageBoxAnswer.Yes,
                                        AutomationId = "MessageBox_ChangeLanguageButton",
                                        IsDefault = true,
                                        IsCancel = false
                                    }
                                } ) == MessageBoxAnswer.Yes;
        // The |= operator keeps the flag true once it is set; a false result never clears it.
        this.alreadyAskedUserForLanguageChange |= result;
        return result;
    }

    /// <summary>
    /// Raises all three flags because picking one theme changes the values of the other two.
    /// </summary>
    private void RaisePropertyChanges()
    {
        this.RaisePropertyChanged( nameof( this.IsLightThemeSelected ) );
        this.RaisePropertyChanged( nameof( this.IsDarkThemeSelected ) );
        this.RaisePropertyChanged( nameof( this.IsSystemThemeSelected ) );
    }

    /// <summary>
    /// Restores the light theme through the property setter and leaves the UI language as it is.
    /// </summary>
    public override void Reset()
    {
        this.IsLightThemeSelected = true;
        this.RaisePropertyChanges();
    }

    public override void Dispose()
    {
        this.compositeDisposable.Dispose();
        base.Dispose();
    }
}
