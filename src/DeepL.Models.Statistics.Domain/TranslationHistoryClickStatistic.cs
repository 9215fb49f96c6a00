/*
 * Records a click on a history entry under the History view. It captures the entry's age, its
 * position, and the character counts of its source and target texts.
 */
using System;

namespace DeepL.Models.Statistics.Domain;

public class TranslationHistoryClickStatistic(
    TimeSpan entryLifetime,
    int entryPosition,
    int sourceTextCharacterCount,
    int targetTextCharacterCount)
    : ViewTrackingStatistic(ViewOpenedKind.History)
{
    public TimeSpan EntryLifetime { get; } = entryLifetime;
    public int EntryPosition { get; } = entryPosition;
    public int SourceTextCharacterCount { get; } = sourceTextCharacterCount;
    public int TargetTextCharacterCount { get; } = targetTextCharacterCount;
}
