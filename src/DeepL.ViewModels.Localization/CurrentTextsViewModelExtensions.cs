/*
 * Formats a byte count by dividing it by 1024 until it drops below that value, then appends the
 * localized unit abbreviation for that level.
 */
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Localization;

public static class CurrentTextsViewModelExtensions
{
    public static string FormatByteCount(this ICurrentTextsViewModel currentTextsViewModel, long bytes, bool appendUnit = true)
    {
        string[] textsViewModelByteAbbreviations =
        [
            currentTextsViewModel.CurrentTexts.bytes_abbreviation, 
            currentTextsViewModel.CurrentTexts.kilobytes_abbreviation,
            currentTextsViewModel.CurrentTexts.megabytes_abbreviation,
            currentTextsViewModel.CurrentTexts.gigabytes_abbreviation,
            currentTextsViewModel.CurrentTexts.terrabytes_abbreviation
        ];
        var result = (double)bytes;
        int counter;
        // The loop divides with integers, so 1572864 bytes goes through 1536 and ends at 1 with
        // result 1.5, giving "1.5" and the megabyte abbreviation.
        for (counter = 0; counter < textsViewModelByteAbbreviations.Length && bytes >= 1024; counter++, bytes /= 1024)
        {
            result = bytes / 1024.0;
        }

        return appendUnit ? $"{result:0.#} {textsViewModelByteAbbreviations[counter]}" : $"{result:0.#}";
    }
}
