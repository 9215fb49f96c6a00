/*
 * Declares raising a WPF routed keyboard event for a given key.
 */
using System.Windows;
using System.Windows.Input;

namespace DeepL.Views.Browser;

public interface IKeyEventRaiser
{
    void RaiseKeyEvent(Key key, RoutedEvent routedEvent);
}
