/*
 * Checks that a text is a whole number within an inclusive range. If not, it returns one localized
 * message with both limits filled in.
 */
using DeepL.Utilities.DI;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Helper.Valiation;

/// <summary>A text property must hold a whole number within the range (both ends included).</summary>
internal sealed class IntStringRangeValidator : IValidator, ITransient
{
    private readonly Tuple<int, int> range;

    public IntStringRangeValidator(Tuple<int, int> range)
    {
        this.range = range;
    }

    public required ICurrentTextsViewModel CurrentTextsViewModel { get; init; }

    /// <summary>
    /// For range (1, 10), "5" passes, while "11", "abc" or a non-string value gives the message
    /// with 1 and 10. A null value fails the parse and so also fails.
    /// </summary>
    public IEnumerable<string> Validate(object? value) =>
        int.TryParse(value as string, out var number) && number >= range.Item1 && number <= range.Item2
            ? []
            : [string.Format(CurrentTextsViewModel.CurrentTexts.validation_numberRange, range.Item1, range.Item2)];
}
