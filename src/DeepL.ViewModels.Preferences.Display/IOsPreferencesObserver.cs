/*
 * Contract exposing a stream of Unit signals for operating-system settings changes.
 */
using System.Reactive;

namespace DeepL.ViewModels.Preferences.Display;

public interface IOsPreferencesObserver
{
  IObservable<Unit> ObserveSettingsChanges { get; }
}
