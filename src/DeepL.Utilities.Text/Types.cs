namespace DeepL.Utilities.Text;

/// <summary>
///     Represents the different types available for TextDiffs
/// </summary>
public enum TextDiffType {
    /// <summary>
    ///     Represents an unchanged part of the content
    /// </summary>
    Unchanged,

    /// <summary>
    ///     Represents a changed part of the content
    /// </summary>
    Changed
}

/// <summary>
///     Represents the result of a diff between two text contents
/// </summary>
/// <param name="oldText">The original text</param>
/// <param name="newText">The new text</param>
/// <param name="textDifferences">The differences between the two texts</param>
public sealed class TextDiffResult(string oldText, string newText, IList<TextDiff> textDifferences) {
    /// <summary>
    ///     All the different parts of the two texts
    /// </summary>
    public IList<TextDiff> TextDifferences { get; } = textDifferences;

    /// <summary>
    ///     The complete original text
    /// </summary>
    public string OldText { get; } = oldText;

    /// <summary>
    ///     The complete new text
    /// </summary>
    public string NewText { get; } = newText;
}

/// <summary>
///     Can find the differences between two texts
/// </summary>
public interface ITextDiffer {
    /// <summary>
    ///     Returns a <see cref="TextDiffResult" /> object with all the differences between the two texts
    /// </summary>
    public TextDiffResult Diff(string oldText, string newText);
}

/// <summary>
///     Represents a group of different characters in two texts
/// </summary>
public sealed record TextDiff {
    /// <summary>
    ///     The content of the diff
    /// </summary>
    public string DiffText { get; init; } = string.Empty;

    /// <summary>
    ///     The index at which the diff starts
    /// </summary>
    public int FromIndex { get; init; }

    /// <summary>
    ///     The Length of the diff
    /// </summary>
    public int DiffTextLength { get; init; }

    /// <summary>
    ///     The type of the diff
    /// </summary>
    public TextDiffType DiffType { get; init; }
}
