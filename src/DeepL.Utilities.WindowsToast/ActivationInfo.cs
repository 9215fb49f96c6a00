namespace DeepL.Utilities.WindowsToast;

/// <summary>
/// Details of a WindowsToast activation originating from a user interaction with the toast
/// </summary>
/// <param name="ConversationId">
/// The ID of the conversation to which the toast belongs
/// </param>
public record ActivationInfo(string ConversationId)
{
    /// <summary>
    /// The ID of the specific action taken with the toast, if any
    /// </summary>
    public string? ActionId { get; set; }
}
