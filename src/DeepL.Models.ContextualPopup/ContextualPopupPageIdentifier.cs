using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace DeepL.Models.ContextualPopup;

/// <summary>
///     Identifier for a contextual popup page.
/// </summary>
[PublicAPI]
[SuppressMessage("ReSharper", "CheckNamespace")]
public enum ContextualPopupPageIdentifier
{
    /// <summary>
    ///     Unspecified identifier, will handle as default page.
    /// </summary>
    Unspecified,
    // Note: We don't add the ContextualFeedback page, because we do not open the feedback window via a page identifier.

    /// <summary>
    ///     Identifier for the "Quick Translate" page.
    /// </summary>
    QuickTranslate,

    /// <summary>
    ///     Identifier for the "Quick Write" page.
    /// </summary>
    QuickWrite,
    /// <summary>
    /// Aliases share values: RewritePage is QuickWrite, while Translation, Translator and
    /// WritingAssistant are all QuickTranslate. File is the only new page.
    /// </summary>
    File, RewritePage = QuickWrite, Translation = QuickTranslate, Translator = QuickTranslate, WritingAssistant = QuickTranslate,
}
