namespace DeepL.Models.Write;

/// <summary>
/// Scope to which write styles may apply.
/// </summary>
public enum WriteStyleScope
{
    Style,
    Tone,
    Content = Style
}
