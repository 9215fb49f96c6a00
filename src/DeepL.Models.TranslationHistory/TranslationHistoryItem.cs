/*
 * Holds one stored translation with its languages, texts, JSON payload, text lengths, owning user
 * and timestamp; every property is read-only except Timestamp.
 */
using System.Diagnostics.CodeAnalysis;

namespace DeepL.Models.TranslationHistory;

public sealed class TranslationHistoryItem(Guid id, DateTimeOffset timestamp, string sourceLanguage, string sourceText,
    string targetLanguage, string targetText, string payload, int sourceTextLength, int targetTextLength, Guid userId)
{
    public Guid Id { get; } = id;

    public Guid UserId { get; } = userId;
    public string SourceLanguage { get; } = sourceLanguage;
    public string SourceText { get; } = sourceText;
    public int SourceTextLength { get; } = sourceTextLength;
    public string TargetLanguage { get; } = targetLanguage;
    public string TargetText { get; } = targetText;
    public int TargetTextLength { get; } = targetTextLength;
    public string Payload { get; } = payload;
    public DateTimeOffset Timestamp { get; set; } = timestamp;

    /// <summary>
    /// Equality compares only the four language and text fields and ignores Id, UserId, Timestamp
    /// and Payload, so two items with different Ids but the same translation are equal.
    /// </summary>
    public override bool Equals([NotNullWhen(true)] object? obj)
    {
        if (obj is not TranslationHistoryItem translationHistoryItem)
        {
            return false;
        }

        return translationHistoryItem.SourceText == SourceText
               && translationHistoryItem.SourceLanguage == SourceLanguage
               && translationHistoryItem.TargetLanguage == TargetLanguage
               && translationHistoryItem.TargetText == TargetText;
    }

    /// <summary>
    /// Hashes the same four fields as Equals, so equal items hash alike; unchecked lets the
    /// multiply-by-397 chain wrap on overflow instead of throwing.
    /// </summary>
    public override int GetHashCode()
    {
        unchecked
        {
            var hashCode = SourceLanguage.GetHashCode();
            hashCode = (hashCode * 397) ^ SourceText.GetHashCode();
            hashCode = (hashCode * 397) ^ TargetLanguage.GetHashCode();
            hashCode = (hashCode * 397) ^ TargetText.GetHashCode();

            return hashCode;
        }
    }
}
