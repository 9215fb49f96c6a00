/*
 * Contract for following which UI element outside the application has focus, as a push stream and
 * a current value, with observing switchable.
 */
using System;

namespace DeepL.Utilities.Automation;

public interface IAutomationManager
{
  public IObservable<IExternalUiElement>    ObserveExternalElementFocus { get; }
  public IExternalUiElement                 FocusedExternalUiElement    { get; }
  public bool                               IsObserving                 { get; set; }

  public void                               Refresh();
}
