/*
 * Holds metadata for eight write styles in a dictionary built once in the constructor and answers
 * every provider query from it. Each entry pairs a style with a scope and a lambda that reads its
 * display name from the supplied texts view model when the name is requested. Scope queries filter
 * the dictionary's values. Single-style lookups index it directly.
 */
using MrMeeseeks.ResXToViewModelGenerator;

using DeepL.Utilities.DI;

namespace DeepL.Models.Write;

/// <summary>
/// Provides a collection of selectable write styles and manages the current selection.
/// </summary>
internal sealed class WriteStyleInfoProvider : IWriteStyleInfoProvider, IContainerInstance
{
    /// <summary>
    /// Has no entry for Unspecified or its aliases (Default, PreferNoStyle, Wording, Neutral), so
    /// GetWriteStyleInfo throws KeyNotFoundException for them.
    /// </summary>
    private readonly IDictionary<WriteStyle, WriteStyleInfo> styleInfos;

    /// <summary>
    /// Initializes a new instance of the <see cref="WriteStyleInfoProvider"/> class.
    /// </summary>
    /// <param name="currentTextsViewModel">The ViewModel containing the current language texts.</param>
    public WriteStyleInfoProvider(ICurrentTextsViewModel currentTextsViewModel)
    {
        // The view model is kept only through the lambdas inside the built entries.
        styleInfos = BuildWriteStyleInfos(currentTextsViewModel);
    }

    /// <summary>
    /// Assigns four styles to Style and four to Tone, so GetWriteStyleInfos(WriteStyleScope.Tone)
    /// yields Enthusiastic, Friendly, Confident and Diplomatic.
    /// </summary>
    private static IDictionary<WriteStyle, WriteStyleInfo> BuildWriteStyleInfos(ICurrentTextsViewModel currentTextsViewModel)
    {
        // Each factory reads CurrentTexts again on every DisplayName access, so a later change of
        // the current texts shows in the names without rebuilding this map.
        return new Dictionary<WriteStyle, WriteStyleInfo>
        {
            [WriteStyle.Simple] = new WriteStyleInfo(WriteStyle.Simple, WriteStyleScope.Style, () => currentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_styles_simple),
            [WriteStyle.Business] = new WriteStyleInfo(WriteStyle.Business, WriteStyleScope.Style, () => currentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_styles_business),
            [WriteStyle.Academic] = new WriteStyleInfo(WriteStyle.Academic, WriteStyleScope.Style, () => currentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_styles_academic),
            [WriteStyle.Casual] = new WriteStyleInfo(WriteStyle.Casual, WriteStyleScope.Style, () => currentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_styles_casual),
            [WriteStyle.Enthusiastic] = new WriteStyleInfo(WriteStyle.Enthusiastic, WriteStyleScope.Tone, () => currentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_styles_enthusiastic),
            [WriteStyle.Friendly] = new WriteStyleInfo(WriteStyle.Friendly, WriteStyleScope.Tone, () => currentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_styles_friendly),
            [WriteStyle.Confident] = new WriteStyleInfo(WriteStyle.Confident, WriteStyleScope.Tone, () => currentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_styles_confident),
            [WriteStyle.Diplomatic] = new WriteStyleInfo(WriteStyle.Diplomatic, WriteStyleScope.Tone, () => currentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_styles_diplomatic)
        };
    }

    /// <inheritdoc />
    public IEnumerable<WriteStyle> GetWriteStyles() => styleInfos.Keys;

    /// <inheritdoc />
    public IEnumerable<WriteStyleScope> GetWriteStyleScopes() => Enum.GetValues<WriteStyleScope>();

    /// <inheritdoc />
    public IEnumerable<WriteStyleInfo> GetWriteStyleInfos(WriteStyleScope scope) => GetWriteStyleInfos().Where(info => info.Scope == scope);

    /// <inheritdoc />
    public IEnumerable<WriteStyleInfo> GetWriteStyleInfos() => styleInfos.Values;

    /// <inheritdoc />
    public WriteStyleInfo GetWriteStyleInfo(WriteStyle style) => styleInfos[style];
}
