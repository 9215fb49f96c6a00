// Stand-in for FlaUI.Core (not served): the registration of a focus-changed callback, returned by
// UIA3Automation.RegisterFocusChangedEvent and handed back to UnregisterFocusChangedEvent. The stand-in's
// callbacks never fire, so disposing a registration has nothing to release.
using System;

namespace FlaUI.Core.EventHandlers;

public abstract class FocusChangedEventHandlerBase : IDisposable
{
    public void Dispose()
    {
    }
}
