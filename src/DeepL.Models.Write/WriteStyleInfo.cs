namespace DeepL.Models.Write;

/// <summary>
/// Provides metadata about a specific write style, including its value, scope, and localized display name.
/// </summary>
public sealed record WriteStyleInfo
{
    /// <summary>
    /// This is called on every DisplayName read and is never cached, so the text reflects whatever
    /// the factory reads at that moment. As a record field it also counts toward equality: two
    /// infos with the same style and scope but different delegates compare unequal.
    /// </summary>
    private readonly Func<string> displayNameFactory;

    /// <summary>
    /// Gets the write style that this metadata represents.
    /// </summary>
    public WriteStyle Style { get; }

    /// <summary>
    /// Gets the string representation of the write style.
    /// </summary>
    public string StyleValue => Style.ToValue();

    /// <summary>
    /// Gets the scope to which the given write style applies.
    /// </summary>
    public WriteStyleScope Scope { get; }

    /// <summary>
    /// Gets the localized display name for the write style.
    /// </summary>
    public string DisplayName => displayNameFactory();

    /// <summary>
    /// Initializes a new instance of the <see cref="WriteStyleInfo"/> record.
    /// </summary>
    /// <param name="style">The write style that this metadata represents.</param>
    /// <param name="scope">The scope to which the given write style applies.</param>
    /// <param name="displayNameFactory">A factory function that returns the localized display name for this write style. The factory is invoked lazily each time <see cref="DisplayName"/> is accessed.</param>
    internal WriteStyleInfo(WriteStyle style, WriteStyleScope scope, Func<string> displayNameFactory)
    {
        this.displayNameFactory = displayNameFactory;
        Style = style;
        Scope = scope;
    }
}
