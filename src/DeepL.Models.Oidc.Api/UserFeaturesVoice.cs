namespace DeepL.Models.Oidc.Api;

/// <summary>
/// Feeds the product-level checks only through ConversationsServiceLevel.
/// </summary>
public record UserFeaturesVoice : IUserFeaturesProduct
{
    public UserFeaturesServiceLevel MeetingsServiceLevel { get; init; }

    public bool CanUseGlossariesForTranscription { get; init; }

    public UserFeaturesServiceLevel ConversationsServiceLevel { get; init; }

    /// <summary>
    /// Has the customer access to Text Translation during a Conversation.
    /// </summary>
    public UserFeaturesServiceLevel ConversationsTextTranslateServiceLevel { get; init; }

    /// <summary>
    /// Has the customer access to the Share Transcript button on the Home screen.
    /// </summary>
    public bool CanShareConversationTranscription { get; init; }

    public UserProduct ProductId => UserProduct.VoiceConversations;
    /// <summary>
    /// Meetings and in-conversation text translation levels do not affect the VoiceConversations
    /// checks in UserFeaturesExtensions.
    /// </summary>
    public UserFeaturesServiceLevel ServiceLevel => ConversationsServiceLevel;
}
