namespace DeepL.Models.Voice.Builders;

/// <summary>
/// Keeps the same rules as the transcription builder, except that each whole event becomes one part
/// keyed by the event's start time.
/// </summary>
internal sealed class VoiceTranslationBuilder(TimeSpan? bufferTime = null) : IVoiceTranslation
{
    /// <summary>
    /// With no buffer given, parts are kept for 10 seconds before the end of the newest event.
    /// </summary>
    private readonly TimeSpan
                       buffer            = bufferTime ?? TimeSpan.FromSeconds(10);
    private readonly SortedList<TimeSpan, VoiceTextPart>
                       translationParts = [];
    private readonly object  ioLock = new();
    public           string?           FullText  => DetermineFullText();
    public           IList<VoiceTextPart> Parts => DetermineParts();

    /// <summary>
    /// This method appends multiple <see cref="VoiceTranslationChunkEvent"/>s to the <see cref="VoiceTextPart"/> list. This method is <b>thread safe</b>.
    /// </summary>
    /// <param name="translationChunkEvents">The <see cref="VoiceTranslationChunkEvent"/>s to append to the <see cref="VoiceTextPart"/> list.</param>
    public void Append(IEnumerable<VoiceTranslationChunkEvent> translationChunkEvents)
    {
        foreach (VoiceTranslationChunkEvent voiceTranslation in translationChunkEvents)
        {
            Append(voiceTranslation);
        }
    }

    /// <summary>
    /// This method appends a single <see cref="VoiceTranslationChunkEvent"/> to the <see cref="VoiceTextPart"/> list. This method is <b>thread safe</b>.
    /// </summary>
    /// <param name="voiceTranslationChunkEvent">The <see cref="VoiceTranslationChunkEvent"/> to append to the <see cref="VoiceTextPart"/> list.</param>
    public void Append(VoiceTranslationChunkEvent voiceTranslationChunkEvent)
    {
        // Tentative parts overlapping the event are removed, and so is every part starting or
        // ending before EndTime minus the buffer. For example, an event ending at 40 s with a 10 s
        // buffer drops every part that starts or ends before 30 s.
        lock (ioLock)
        {
            // Determine existing parts to remove
            IList<KeyValuePair<TimeSpan, VoiceTextPart>> partsToRemove =
                DeterminePartsToRemove(voiceTranslationChunkEvent.StartTime, voiceTranslationChunkEvent.EndTime)
                .Union(DeterminePartsToRemove(TimeSpan.MinValue, voiceTranslationChunkEvent.EndTime - buffer, true))
                .ToList();
            foreach (KeyValuePair<TimeSpan, VoiceTextPart> partToRemove in partsToRemove)
            {
                translationParts.Remove(partToRemove.Key);
            }

            // Add the new translation chunks
            if (!translationParts.ContainsKey(voiceTranslationChunkEvent.StartTime))
            {
                translationParts.Add(voiceTranslationChunkEvent.StartTime, new(voiceTranslationChunkEvent.StartTime, voiceTranslationChunkEvent.EndTime, string.Join(" ", voiceTranslationChunkEvent.TranslationChunks.Select(chunk => chunk.Text)), voiceTranslationChunkEvent.IsTentative));
            }
        }
    }

    /// <summary>
    /// A part matches when its start lies in [from, to) or its end in (from, to). Only tentative
    /// parts are considered unless considerConcluded is set.
    /// </summary>
    private IList<KeyValuePair<TimeSpan, VoiceTextPart>> DeterminePartsToRemove(TimeSpan from, TimeSpan to, bool considerConcluded = false)
    {
        return translationParts
              .Where(part => considerConcluded || part.Value.IsTentative)
              .Where(part =>
                         (part.Value.StartTime >= from && part.Value.StartTime < to) ||
                         (part.Value.EndTime > from    && part.Value.EndTime   < to)
               )
              .ToList();
    }

    private string DetermineFullText()
    {
        lock (ioLock)
        {
            // Parts are joined by single spaces in start-time order. With no parts, the result is
            // an empty string.
            return string.Join(" ", translationParts.Values.Select(part => part.Text));
        }
    }

    private IList<VoiceTextPart> DetermineParts()
    {
        lock (ioLock)
        {
            return new List<VoiceTextPart>(translationParts.Values); // copy to avoid modifications while preparing output
        }
    }

    /// <summary>
    /// This method clears all existing translation chunks. This method is <b>thread safe</b>.
    /// </summary>
    public void Clear()
    {
        lock (ioLock)
        {
            translationParts.Clear();
        }
    }
}
