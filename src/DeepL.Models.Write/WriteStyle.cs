namespace DeepL.Models.Write;

/// <summary>
/// Represents the available write styles for text transformation operations.
/// </summary>
public enum WriteStyle
{
    /// <summary>
    /// No specific write style is specified, resulting in default formatting behavior.
    /// </summary>
    Unspecified,
    // revision skew: callers name "no style" Default (QuickWrite), PreferNoStyle (InteractiveTextClient), Wording (IInteractiveTextClientRequestFactory)
    Default = Unspecified,
    PreferNoStyle = Unspecified,
    Wording = Unspecified,
    Neutral = Unspecified, // the rewrite shortcut's fallback into the Write page

    /// <summary>
    /// Simplifies the text by using plain, familiar vocabulary and short sentences.
    /// </summary>
    [WriteStyleValue("simple")] Simple,

    /// <summary>
    /// Polishes the text to sound more professional yet approachable, suitable for workplace communication.
    /// </summary>
    [WriteStyleValue("business")] Business,

    /// <summary>
    /// Applies a write style guide modeled after general academic-writing and university writing center guidance.
    /// </summary>
    [WriteStyleValue("academic")] Academic,

    /// <summary>
    /// Rewrites text in a relaxed, informal register with short sentences and direct word order.
    /// </summary>
    [WriteStyleValue("casual")] Casual,

    /// <summary>
    /// Infuses the text with positive emotion to trigger the recipient's reward system and motivate action.
    /// </summary>
    [WriteStyleValue("enthusiastic")] Enthusiastic,

    /// <summary>
    /// Rewrites text to include reciprocity, emphasis, and a personal tie with the recipient.
    /// </summary>
    [WriteStyleValue("friendly")] Friendly,

    /// <summary>
    /// Makes text sound more confident by using the present tense, active voice, and clear sentences.
    /// </summary>
    [WriteStyleValue("confident")] Confident,

    /// <summary>
    /// Uses gentler language to convey an authoritative message whilst maintaining a warm and respectful tone.
    /// </summary>
    [WriteStyleValue("diplomatic")] Diplomatic
}
