using DeepL.Utilities.DI;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Helper.Valiation;

/// <summary>A text property must not be empty or whitespace only.</summary>
internal sealed class StringNotWhitespaceValidator : IValidator, IContainerInstance
{
    public required ICurrentTextsViewModel CurrentTextsViewModel { get; init; }

    public IEnumerable<string> Validate(object? value) =>
        string.IsNullOrWhiteSpace(value as string) ? [CurrentTextsViewModel.CurrentTexts.validation_notEmpty] : [];
}
