/*
 * Declares one operation that positions a given WPF window at the mouse.
 */
using System.Windows;

namespace DeepL.Views.Notifications;

public interface IMouseHelper
{
    void MoveToMousePosition(Window window);
}
