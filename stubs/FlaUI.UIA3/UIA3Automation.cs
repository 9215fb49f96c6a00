// Stand-in for FlaUI.UIA3 (not served): the entry to UI Automation (a Windows service). The stand-in has no
// such service: registering for focus changes succeeds, but the callback is never called.
using System;
using FlaUI.Core.AutomationElements;
using FlaUI.Core.EventHandlers;

namespace FlaUI.UIA3;

public sealed class UIA3Automation : IDisposable
{
    /// <summary>
    /// The action is ignored: unlike FlaUI, focus changes never call it.
    /// </summary>
    public FocusChangedEventHandlerBase RegisterFocusChangedEvent(Action<AutomationElement> action)
        => new UIA3FocusChangedEventHandler();

    public void UnregisterFocusChangedEvent(FocusChangedEventHandlerBase eventHandler)
        => eventHandler.Dispose();

    public void Dispose()
    {
    }

    private sealed class UIA3FocusChangedEventHandler : FocusChangedEventHandlerBase
    {
    }
}
