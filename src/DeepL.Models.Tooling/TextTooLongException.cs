namespace DeepL.Models.Tooling;

// The text is longer than the user's features allow for one request.
public sealed class TextTooLongException(int textLength, int maxLength)
    : ToolingException($"The text has {textLength} characters, at most {maxLength} are allowed.")
{
    public int TextLength { get; } = textLength;
    public int MaxLength { get; } = maxLength;
}
