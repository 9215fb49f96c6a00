/*
 * Builds fake history items for a user, each with a new Guid, fixed German and English texts
 * tagged with its timestamp, and a JSON payload embedding those texts. GenerateItems steps
 * backwards from now, so the list comes newest first.
 */
namespace DeepL.Models.TranslationHistory;

// ReSharper disable once InconsistentNaming
public static class TranslationHistoryItemGenerator
{
    public static IEnumerable<TranslationHistoryItem> GenerateItems(Guid userId, int amount, DateTimeOffset now, TimeSpan? stepToPast = null)
    {
        // With the one-minute default, amount 3 from 12:00 gives items stamped 12:00, 11:59 and
        // 11:58.
        var diff = stepToPast ?? TimeSpan.FromMinutes(1);

        var left = amount;

        var generated = new List<TranslationHistoryItem>();

        // Zero or a negative amount skips the loop and yields an empty list.
        while (left > 0)
        {
            var item = GenerateItem(userId, now);
            generated.Add(item);

            now = now.Subtract(diff);

            left--;
        }

        return generated;
    }

    public static TranslationHistoryItem GenerateItem(Guid userId, DateTimeOffset timestamp)
    {
        // Use any "random" language as source, and English as target
        return GenerateItem("de", userId, timestamp);
    }

    public static TranslationHistoryItem GenerateItem(string sourceLanguage, Guid userId, DateTimeOffset timestamp)
    {
        // The "G" pattern follows the current culture, so the tag text differs by locale.
        var formattedTimestamp = timestamp.ToString("G");

        var sourceText =
            $"[GENERATED-{formattedTimestamp}] Wenn ist das Nunstück git und Slotermeyer? Ja! Beiherhund das Oder die Flipperwaldt gersput! Wenn ist das Nunstück git und Slotermeyer? Ja! Beiherhund das Oder die Flipperwaldt gersput!";

        const string targetLanguage = "en";
        var targetText =
            $"[GENERATED-{formattedTimestamp}] Der ver zwei peanuts, valking down der strasse, and von vas... assaulted! peanut. Ho-ho-ho-ho. Der ver zwei peanuts, valking down der strasse, and von vas... assaulted! peanut. Ho-ho-ho-ho.";

        // The payload always names de and en as langcodes whatever sourceLanguage is passed, and
        // the length fields come from the generated strings.
        return new(
            Guid.NewGuid(),
            timestamp,
            sourceLanguage,
            sourceText,
            targetLanguage,
            targetText,
            // Nothing special, but actually a kind of valid json with content similar to target and source text
            $@"{{""sourceChains"":[[""{sourceText}""]],""sourceLangcode"":""de"",""targetChains"":[[""{targetText}""]],""targetLangcode"":""en"",""version"":1}}",
            sourceText.Length,
            targetText.Length,
            userId);
    }
}
