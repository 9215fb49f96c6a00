namespace DeepL.Models.Voice.Builders;

/// <summary>
/// Keeps transcription parts keyed and sorted by start time. Tentative parts are replaced when
/// newer events cover their time span, and parts older than the buffer window are dropped.
/// </summary>
internal sealed class VoiceTranscriptionBuilder(TimeSpan? bufferTime = null) : IVoiceTranscription
{
    /// <summary>
    /// With no buffer given, parts are kept for 10 seconds before the end of the newest event.
    /// </summary>
    private readonly TimeSpan
                       buffer            = bufferTime ?? TimeSpan.FromSeconds(10);
    private readonly SortedList<TimeSpan, VoiceTextPart>
                       transcriptionParts = [];
    private readonly object  ioLock = new();
    public           string? FullText  => DetermineFullText();
    public           IList<VoiceTextPart> Parts => DetermineParts();

    /// <summary>
    /// This method appends multiple <see cref="VoiceTranscriptionChunkEvent"/>s to the <see cref="VoiceTextPart"/> list. This method is <b>thread safe</b>.
    /// </summary>
    /// <param name="transcriptionChunkEvents">The <see cref="VoiceTranscriptionChunkEvent"/>s to append to the <see cref="VoiceTextPart"/> list.</param>
    public void Append(IEnumerable<VoiceTranscriptionChunkEvent> transcriptionChunkEvents)
    {
        foreach (VoiceTranscriptionChunkEvent voiceTranscription in transcriptionChunkEvents)
        {
            Append(voiceTranscription);
        }
    }

    /// <summary>
    /// This method appends a single <see cref="VoiceTranscriptionChunkEvent"/> to the <see cref="VoiceTextPart"/> list. This method is <b>thread safe</b>.
    /// </summary>
    /// <param name="voiceTranscriptionChunkEvent">The <see cref="VoiceTranscriptionChunkEvent"/> to append to the <see cref="VoiceTextPart"/> list.</param>
    public void Append(VoiceTranscriptionChunkEvent voiceTranscriptionChunkEvent)
    {
        // Removes tentative parts overlapping the new event's span, plus every part, concluded or
        // not, that starts or ends before EndTime minus the buffer. For example, with a 10 s
        // buffer, an event ending at 25 s drops a part at 12–16 s because it starts before 15 s.
        lock (ioLock)
        {
            // Determine existing parts to remove
            IList<KeyValuePair<TimeSpan, VoiceTextPart>> partsToRemove =
                DeterminePartsToRemove(voiceTranscriptionChunkEvent.StartTime, voiceTranscriptionChunkEvent.EndTime)
                .Union(DeterminePartsToRemove(TimeSpan.MinValue, voiceTranscriptionChunkEvent.EndTime - buffer, true))
                .ToList();
            foreach (KeyValuePair<TimeSpan, VoiceTextPart> partToRemove in partsToRemove)
            {
                transcriptionParts.Remove(partToRemove.Key);
            }

            // Add the new transcription chunks
            foreach (VoiceTranscriptionChunk transcriptionChunk in voiceTranscriptionChunkEvent.TranscriptionChunks)
            {
                // A chunk whose start time is already a key is skipped, so a part kept at that
                // time wins over the new chunk.
                if (transcriptionParts.ContainsKey(transcriptionChunk.StartTime))
                {
                    continue;
                }

                transcriptionParts.Add(transcriptionChunk.StartTime, new(transcriptionChunk.StartTime, transcriptionChunk.EndTime, transcriptionChunk.Text, voiceTranscriptionChunkEvent.IsTentative));
            }
        }
    }

    /// <summary>
    /// A part matches when its start lies in [from, to) or its end in (from, to). Only tentative
    /// parts are considered unless considerConcluded is set.
    /// </summary>
    private IList<KeyValuePair<TimeSpan, VoiceTextPart>> DeterminePartsToRemove(TimeSpan from, TimeSpan to, bool considerConcluded = false)
    {
        return transcriptionParts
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
            return string.Join(" ", transcriptionParts.Values.Select(part => part.Text));
        }
    }

    private IList<VoiceTextPart> DetermineParts()
    {
        lock (ioLock)
        {
            return new List<VoiceTextPart>(transcriptionParts.Values); // copy to avoid modifications while preparing output
        }
    }

    /// <summary>
    /// This method clears all existing transcription chunks. This method is <b>thread safe</b>.
    /// </summary>
    public void Clear()
    {
        lock (ioLock)
        {
            transcriptionParts.Clear();
        }
    }
}
