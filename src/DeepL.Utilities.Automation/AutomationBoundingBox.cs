using System.Drawing;

namespace DeepL.Utilities.Automation;

public sealed record AutomationBoundingBox(int X, int Y, int Width, int Height)
{
    public AutomationBoundingBox(Rectangle rect)
        : this(rect.X, rect.Y, rect.Width, rect.Height)
    {
    }

    public static readonly AutomationBoundingBox Empty = new(0, 0, 0, 0);

    public (int X, int Y) BottomRight => (X + Width, Y + Height);
    public (int X, int Y) BottomLeft => (X, Y + Height);
    public (int X, int Y) TopLeft => (X, Y);
    public (int X, int Y) TopRight => (X + Width, Y);

    public int Bottom => Y + Height;
    public int Right => X + Width;
    public int Top => Y;
    public int Left => X;

    public AutomationBoundingBox Merge(AutomationBoundingBox other)
    {
        return new(
            Math.Min(X, other.X),
            Math.Min(Y, other.Y),
            Math.Max(X + Width, other.X + other.Width) - Math.Min(X, other.X),
            Math.Max(Y + Height, other.Y + other.Height) - Math.Min(Y, other.Y));
    }

    public override string ToString()
    {
        return $"({X}/{Y} - {Width} x {Height})";
    }
}
