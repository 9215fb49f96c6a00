/*
 * View model for the General preferences page: it exposes autorun, closing behaviour, the
 * assistant and the quick-access shortcut choice as bindable booleans that read from and write
 * through to injected services. The constructor subscribes to change streams from those services,
 * moves each onto the main scheduler and raises the matching property-changed notification, and
 * Dispose releases these subscriptions. Closing behaviour is one stored value shown as three
 * mutually exclusive booleans. The quick-access choice is a private enum mirrored into two
 * preference flags. Statistics events are published when the assistant is toggled or the
 * quick-access choice changes.
 */
using System;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Close;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Preferences.General;

internal sealed class GeneralPreferencesPageViewModel : AbstractPreferencesPageViewModel, IGeneralPreferencesPageViewModel
{
	/// <summary>
	/// The two quick-access choices that the UseQuickTranslateOnShortcut and UseAppOnShortcut
	/// booleans are derived from.
	/// </summary>
	private enum QuickAccessBehavior
	{
		UseQuickTranslate,
		UseApp
	}

	/// <summary>
	/// Cached choice, set in the constructor from UseMiniDeepLOnShortcut and recomputed from the
	/// stored flag after every update.
	/// </summary>
	private QuickAccessBehavior quickAccessBehavior;

	private readonly IAutoRunRepository autoRunRepository;

	private readonly ICloseApplicationHandler closingApplicationHandling;

	private readonly IInstancePreferencesHandling instancePreferencesHandling;

	private readonly IEventPublisher eventPublisher;

	private readonly ICurrentUserFeatures currentUserFeatures;

	public override string Title => CurrentTextsViewModel.CurrentTexts.preferences_general_title;

	public override int Index => 0;

	public override ShowPreferencePage ShowPreferencePage => ShowPreferencePage.General;

	public bool IsAutorunEnabled
	{
		get
		{
			return autoRunRepository.IsAutorunEnabled;
		}
		set
		{
			autoRunRepository.IsAutorunEnabled = value;
			// Raised here for the local change; the constructor's subscription also raises it
			// whenever the repository reports a change.
			RaisePropertyChanged("IsAutorunEnabled");
		}
	}

	public bool IsAutorunEnabledBusy => autoRunRepository.IsAutorunEnabledBusy;

	public bool IsKeepInBackgroundChecked
	{
		get
		{
			// All three closing getters compare the same stored value, so at most one of them is
			// true at a time.
			return closingApplicationHandling.ClosingBehavior == ClosingBehavior.Hide;
		}
		set
		{
			// Setting false has no effect; an option is cleared only when another one is set to
			// true.
			UpdateClosingBehaviour(value, ClosingBehavior.Hide);
		}
	}

	public bool IsQuitAppChecked
	{
		get
		{
			return closingApplicationHandling.ClosingBehavior == ClosingBehavior.Close;
		}
		set
		{
			UpdateClosingBehaviour(value, ClosingBehavior.Close);
		}
	}

	public bool IsAskOnCloseChecked
	{
		get
		{
			return closingApplicationHandling.ClosingBehavior == ClosingBehavior.AskOnClose;
		}
		set
		{
			UpdateClosingBehaviour(value, ClosingBehavior.AskOnClose);
		}
	}

	/// <summary>
	/// True when the user can access either product; re-evaluated through the constructor's
	/// user-feature subscription.
	/// </summary>
	public bool IsMiniDeepLConfigurationEnabled => currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.DeepLFree) || currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.ProTranslator);

	public bool UseAssistant
	{
		get
		{
			return instancePreferencesHandling.UseAssistant;
		}
		set
		{
			// Setting the current value does nothing, so no notification or statistic is sent for
			// a no-op.
			if (instancePreferencesHandling.UseAssistant != value)
			{
				instancePreferencesHandling.UseAssistant = value;
				RaisePropertyChanged("UseAssistant");
				// The action follows the new value, e.g. false gives DeactivateAssistant; the
				// trigger is always Preferences from this page.
				eventPublisher.Publish(new AssistantStatistic(value ? AssistantStatistic.Action.ActivateAssistant : AssistantStatistic.Action.DeactivateAssistant)
				{
					AssistantDeactivationTrigger = AssistantStatistic.DeactivationTrigger.Preferences
				});
			}
		}
	}

	public bool UseQuickTranslateOnShortcut
	{
		get
		{
			return quickAccessBehavior == QuickAccessBehavior.UseQuickTranslate;
		}
		set
		{
			// Setting false is ignored; the choice moves only when the other option is set to
			// true.
			if (value)
			{
				UpdateQuickAccessBehavior(QuickAccessBehavior.UseQuickTranslate);
			}
		}
	}

	public bool UseAppOnShortcut
	{
		get
		{
			return quickAccessBehavior == QuickAccessBehavior.UseApp;
		}
		set
		{
			if (value)
			{
				UpdateQuickAccessBehavior(QuickAccessBehavior.UseApp);
			}
		}
	}

	public bool ShouldIgnoreEmptyShortcut
	{
		get
		{
			return instancePreferencesHandling.ShouldIgnoreEmptyShortcut;
		}
		set
		{
			// No property-changed notification is raised for this setting.
			instancePreferencesHandling.ShouldIgnoreEmptyShortcut = value;
		}
	}

	/// <summary>
	/// A new UiString is built on every read, so a text change takes effect once
	/// QuickAccessDescription is re-raised.
	/// </summary>
	public UiString QuickAccessDescription => new UiString(CurrentTextsViewModel.CurrentTexts.preferences_general_quick_access_description_translateOnly, new UiStringPart[1]
	{
		new UiStringWithHyperLinkPart(CurrentTextsViewModel.CurrentTexts.preferences_general_quick_access_description_shortcut, "PreferencesWindow_GeneralPage_ShortcutSettings")
		{
			// The link part runs the command that opens the Shortcut preferences page.
			HyperLinkCommand = QuickAccessToShortCutsCommand,
			Underline = true
		}
	});

	public string AssistantDisabledText => CurrentTextsViewModel.CurrentTexts.preferences_general_floating_disabled;

	public ICommand QuickAccessToShortCutsCommand { get; }

	private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();

	public GeneralPreferencesPageViewModel(IAutoRunRepository autoRunRepository, IHaveMainScheduler haveMainScheduler, ICurrentTextsViewModel currentTextsViewModel, ICloseApplicationHandler closingApplicationHandling, IDisplayPreferencesView displayPreferencesView, IInstancePreferencesHandling instancePreferencesHandling, ICurrentUserFeatures currentUserFeatures, IEventPublisher eventPublisher)
		: base(currentTextsViewModel, haveMainScheduler)
	{
		this.closingApplicationHandling = closingApplicationHandling;
		this.instancePreferencesHandling = instancePreferencesHandling;
		this.currentUserFeatures = currentUserFeatures;
		this.eventPublisher = eventPublisher;
		this.autoRunRepository = autoRunRepository;
		// Only UseMiniDeepLOnShortcut is consulted: true gives UseQuickTranslate, anything else
		// gives UseApp.
		quickAccessBehavior = (instancePreferencesHandling.UseMiniDeepLOnShortcut ? QuickAccessBehavior.UseQuickTranslate : QuickAccessBehavior.UseApp);
		QuickAccessToShortCutsCommand = new SimpleCommand(delegate
		{
			displayPreferencesView.Show(ShowPreferencePage.Shortcut);
		});
		// Each subscription is observed on the main scheduler before raising notifications and is
		// held by compositeDisposable until Dispose.
		autoRunRepository.ObserveIsAutorunEnabled.ObserveOn(haveMainScheduler.MainScheduler).Subscribe(delegate
		{
			RaisePropertyChanged("IsAutorunEnabled");
		}).DisposeLaterBy(compositeDisposable);
		autoRunRepository.ObserveIsAutorunEnabledBusy.ObserveOn(haveMainScheduler.MainScheduler).Subscribe(delegate
		{
			RaisePropertyChanged("IsAutorunEnabledBusy");
		}).DisposeLaterBy(compositeDisposable);
		instancePreferencesHandling.ObserveAssistantChanges.ObserveOn(haveMainScheduler.MainScheduler).Subscribe(delegate
		{
			RaisePropertyChanged("UseAssistant");
		}).DisposeLaterBy(compositeDisposable);
		((INotifyPropertyChanged)CurrentTextsViewModel).ObserveProperty("CurrentTexts").ObserveOn(haveMainScheduler.MainScheduler).Subscribe(delegate
		{
			RaisePropertyChanged("QuickAccessDescription");
			RaisePropertyChanged("AssistantDisabledText");
		})
			.DisposeLaterBy(compositeDisposable);
		currentUserFeatures.ObserveUserFeatureChanges.ObserveOn(haveMainScheduler.MainScheduler).Subscribe(delegate
		{
			RaisePropertyChanged("IsMiniDeepLConfigurationEnabled");
		})
			.DisposeLaterBy(compositeDisposable);
	}

	/// <summary>
	/// This page keeps no state of its own to reset.
	/// </summary>
	public override void Reset()
	{
	}

	public override void Dispose()
	{
		// Subscriptions are disposed first so no notification reaches the view model during base
		// disposal.
		compositeDisposable.Dispose();
		base.Dispose();
	}

	private void UpdateClosingBehaviour(bool? isChecked, ClosingBehavior newValue)
	{
		// Only an explicit true that differs from the stored behaviour triggers an update; false,
		// null or the same value are ignored.
		if (isChecked == true && closingApplicationHandling.ClosingBehavior != newValue)
		{
			closingApplicationHandling.UpdateClosingBehavior(newValue);
			// All three booleans are re-raised because changing one option also changes the other
			// two.
			RaisePropertyChanged("UpdateClosingBehaviour");
			RaisePropertyChanged(nameof(IsKeepInBackgroundChecked));
			RaisePropertyChanged(nameof(IsQuitAppChecked));
			RaisePropertyChanged(nameof(IsAskOnCloseChecked));
		}
	}

	private void UpdateQuickAccessBehavior(QuickAccessBehavior newValue)
	{
		// The two flags are written as complements, so exactly one is true after this call.
		instancePreferencesHandling.UseMiniDeepLOnShortcut = newValue == QuickAccessBehavior.UseQuickTranslate;
		instancePreferencesHandling.UseAppOnShortcut = newValue == QuickAccessBehavior.UseApp;
		// The previous choice is kept to decide whether a statistic is needed.
		QuickAccessBehavior quickAccessBehavior = this.quickAccessBehavior;
		// Example: from UseApp, choosing UseQuickTranslate stores true, so the field becomes
		// UseQuickTranslate, differs from the old value and publishes QuickAccessTranslator.
		this.quickAccessBehavior = (instancePreferencesHandling.UseMiniDeepLOnShortcut ? QuickAccessBehavior.UseQuickTranslate : QuickAccessBehavior.UseApp);
		if (quickAccessBehavior != newValue)
		{
			eventPublisher.Publish(new UserSettingsStatistic((this.quickAccessBehavior == QuickAccessBehavior.UseQuickTranslate) ? UserSettingsStatistic.Action.QuickAccessTranslator : UserSettingsStatistic.Action.QuickAccessApp));
		}
		// Notifications are raised even when the choice did not change.
		RaisePropertyChanged("UpdateQuickAccessBehavior");
		RaisePropertyChanged(nameof(UseQuickTranslateOnShortcut));
		RaisePropertyChanged(nameof(UseAppOnShortcut));
	}
}
