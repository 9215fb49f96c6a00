/*
 * Turns Windows user-preference changes into an observable. It subscribes to
 * SystemEvents.UserPreferenceChanged on construction, forwards only General category changes as
 * Unit signals, and removes the handler on Dispose. Subscribers receive no event data.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Preferences.Display;
using Microsoft.Win32;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.Views.Preferences;

public sealed class OsPreferencesObserver : IOsPreferencesObserver, IDisposable, IContainerInstance
{
    /// <summary>
    /// AsObservable hides the subject, so callers can subscribe but cannot push values.
    /// </summary>
    public IObservable<Unit> ObserveSettingsChanges => osSettingsChangesSubject.AsObservable();
    private readonly ISubject<Unit> osSettingsChangesSubject = new Subject<Unit>();

    public OsPreferencesObserver()
    {
        // SystemEvents is static, so this handler keeps the instance reachable until Dispose
        // removes it.
        SystemEvents.UserPreferenceChanged += SystemEventsOnUserPreferenceChanged;
    }

    private void SystemEventsOnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
    {
        if (e.Category == UserPreferenceCategory.General) osSettingsChangesSubject.OnNextUnit();
    }

    /// <inheritdoc />
    public void Dispose()
    {
        SystemEvents.UserPreferenceChanged -= SystemEventsOnUserPreferenceChanged;
    }
}
