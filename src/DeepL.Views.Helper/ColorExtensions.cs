namespace DeepL.Views.Helper;

public static class ColorExtensions
{
    /// <summary>ARGB packed as 0xAARRGGBB, the colour format of CEF (e.g. BrowserSettings.BackgroundColor).</summary>
    public static uint ToUInt(this System.Windows.Media.Color color)
        => ((uint)color.A << 24) | ((uint)color.R << 16) | ((uint)color.G << 8) | color.B;

    public static uint ToUInt(this System.Drawing.Color color)
        => (uint)color.ToArgb();
}
