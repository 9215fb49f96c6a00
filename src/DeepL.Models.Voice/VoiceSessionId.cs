/*
 * Typed Guid wrapper for session ids.
 */
namespace DeepL.Models.Voice;

public sealed record VoiceSessionId(Guid Id)
{
    /// <summary>
    /// Prints the bare Guid instead of the record's default member listing.
    /// </summary>
    public override string ToString()
    {
        return Id.ToString();
    }

    public static implicit operator Guid(VoiceSessionId voiceSessionId)
    {
        return voiceSessionId.Id;
    }
}
