namespace DeepL.ViewModels.Helper;

/// <summary>
/// A text whose format placeholders {0}, {1}, ... are filled with styled parts (bold runs, hyperlinks);
/// the view builds the inlines from <see cref="Format"/> and <see cref="Parts"/>.
/// </summary>
public sealed class UiString
{
    public static UiString Empty { get; } = new(string.Empty);

    public UiString(string format, params UiStringPart[] parts)
        : this(format, null, parts)
    {
    }

    public UiString(string format, string? automationId, params UiStringPart[] parts)
    {
        Format = format;
        AutomationId = automationId;
        Parts = parts;
    }

    public string Format { get; }

    public string? AutomationId { get; }

    public IReadOnlyList<UiStringPart> Parts { get; }

    public override string ToString()
    {
        try
        {
            return string.Format(Format, Parts.Select(part => (object)part.Text).ToArray());
        }
        catch (FormatException)
        {
            return Format;
        }
    }
}
