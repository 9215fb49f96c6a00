/*
 * Keeps recent translation results in memory for ten seconds, so repeated lookups of the same text
 * can reuse them. Every public call first runs Clean, which drops entries whose age has reached
 * the window. It then either appends to the list or searches it in insertion order. The clock
 * comes from DateTimeOffsetSource, which must be set at creation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DeepL.Models.Tooling.Features;
using DeepL.Utilities;

namespace DeepL.Rpc.Ita.OneShot;

internal sealed class InteractiveTextClientCache {
	private static readonly TimeSpan cacheTimespan  = TimeSpan.FromSeconds(10);
	private readonly        IList<Entry>           cache = new List<Entry>();
	public required IDateTimeOffsetSource DateTimeOffsetSource { get; init; }

	public void Add(TextTranslationResult textTranslationResult) {
		Clean();

		cache.Add(new Entry(textTranslationResult, DateTimeOffsetSource.UtcNow));
	}

	public TextTranslationResult? TryGetForTranslation(string sourceText, CultureInfo targetLanguage) {
		Clean();

		// Text matches are ordinal and case-sensitive, and cultures must be equal; Add keeps
		// duplicates, so the oldest live match is returned.
		return cache.FirstOrDefault(entry => entry.TextTranslationResult.SourceText.Equals(sourceText) &&
		                                     entry.TextTranslationResult.TargetLanguage.Equals(targetLanguage)
		           )
		          ?.TextTranslationResult;
	}

	public TextTranslationResult? TryGetForLanguageDetection(string sourceText) {
		Clean();

		// Ignores the target language, so a result cached for any target counts as a match.
		return cache.FirstOrDefault(entry => entry.TextTranslationResult.SourceText.Equals(sourceText))
		          ?.TextTranslationResult;
	}

	private void Clean() {
		TimeSpan cacheTimespan = InteractiveTextClientCache.cacheTimespan;
		var now = DateTimeOffsetSource.UtcNow;

		// Because of >=, an entry added at t=0 is still found at 9.9s but removed at 10s; ToList
		// copies the matches first, because removing from the list while enumerating it would
		// throw.
		foreach (var entry in cache.Where(entry => now - entry.TimeStamp >= cacheTimespan).ToList())
			cache.Remove(entry);
	}

	private record Entry(TextTranslationResult TextTranslationResult, DateTimeOffset TimeStamp);
}
