/*
 * Contract exposing a boolean stream that reports foreground blocked-state changes.
 */
using System;

namespace DeepL.Utilities.Automation;

public interface IForegroundBlockedObserver
{
  public IObservable<bool> ObserveForegroundBlocked { get; }
}
