/*
 * Gives the total screen area, measured in device pixels.
 */
using System.Drawing;

namespace DeepL.Views.Helper;

public interface IScreenSizeHelper
{
    Rectangle TotalScreenSizeInPixels { get; }
}
