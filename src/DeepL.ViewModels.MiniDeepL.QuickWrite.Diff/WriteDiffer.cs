using DeepL.Utilities.DI;
using DeepL.Utilities.Text;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Theming;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Diff;

/// <inheritdoc cref="IWriteDiffer"/>
/// <remarks>The rewritten text as one part per diff piece; changed pieces in the theme's text difference colour.</remarks>
internal sealed class WriteDiffer : IWriteDiffer, IContainerInstance
{
    private readonly ITextDiffer textDiffer;
    private readonly IMiniDeepLLogger miniDeepLLogger;
    private readonly IUiThemeColors uiThemeColors;

    public WriteDiffer(ITextDiffer textDiffer, IMiniDeepLLogger miniDeepLLogger, IUiThemeColors uiThemeColors)
    {
        this.textDiffer = textDiffer;
        this.miniDeepLLogger = miniDeepLLogger;
        this.uiThemeColors = uiThemeColors;
    }

    public UiString DetermineWriteDiff(string sourceText, string rewrittenText)
    {
        var differences = textDiffer.Diff(sourceText, rewrittenText).TextDifferences;
        if (differences.Count == 0)
        {
            return new UiString("{0}", new UiStringPart(rewrittenText));
        }

        var parts = differences
            .Select(diff => diff.DiffType == TextDiffType.Changed
                ? new UiStringPart(diff.DiffText) { Color = uiThemeColors.MiniDeepLQuickWriteTextDifferenceColor }
                : new UiStringPart(diff.DiffText))
            .ToArray();
        miniDeepLLogger.Debug($"Quick write diff: {differences.Count(diff => diff.DiffType == TextDiffType.Changed)} changed parts");

        // One placeholder per part, so braces in the text are never read as placeholders.
        var format = string.Concat(Enumerable.Range(0, parts.Length).Select(index => "{" + index + "}"));
        return new UiString(format, parts);
    }
}
