/*
 * An immutable message that reports a window's new width and height as doubles.
 */
using DeepL.Models.Messages;

namespace DeepL.ViewModels.Messages;

public sealed class WindowResized(double width, double height) : Message
{
    public double Width { get; } = width;

    public double Height { get; } = height;
}
