namespace DeepL.Utilities.Geometry;

// A size in whole pixels.
public sealed record Size(int Width, int Height)
{
    public static Size Empty { get; } = new(0, 0);
}
