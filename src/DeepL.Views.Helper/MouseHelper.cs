/*
 * Moves a window so that its top-left corner sits at the mouse cursor.
 */
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.Views.Notifications;

namespace DeepL.Views.Helper;

/// <summary>Puts a window at the mouse cursor.</summary>
internal sealed class MouseHelper(IPointTransformer pointTransformer) : IMouseHelper, IContainerInstance
{
    public void MoveToMousePosition(Window window)
    {
        var cursor = System.Windows.Forms.Cursor.Position;
        // The cursor position is in device pixels, while Left and Top are in logical units, so the
        // point is converted first.
        var position = pointTransformer.ToLogicPoint(new Point(cursor.X, cursor.Y));
        window.Left = position.X;
        window.Top = position.Y;
    }
}
