using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Diff;

/// <summary>Marks the words of a rewrite that differ from the source text.</summary>
public interface IWriteDiffer
{
    /// <summary>
    /// Compares sourceText with rewrittenText; the result is a UiString for display.
    /// </summary>
    UiString DetermineWriteDiff(string sourceText, string rewrittenText);
}
