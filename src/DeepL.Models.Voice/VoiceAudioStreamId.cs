/*
 * Typed Guid wrapper for audio stream ids.
 */
namespace DeepL.Models.Voice;

public sealed record VoiceAudioStreamId(Guid Id)
{
    /// <summary>
    /// Prints the bare Guid instead of the record's default member listing.
    /// </summary>
    public override string ToString()
    {
        return Id.ToString();
    }

    public static implicit operator Guid(VoiceAudioStreamId voiceAudioStreamId)
    {
        return voiceAudioStreamId.Id;
    }
}
