using System.Globalization;

namespace MrMeeseeks.ResXToViewModelGenerator;

internal sealed class TextsOptionViewModel(CultureInfo cultureInfo) : ITextsOptionViewModel
{
    public CultureInfo CultureInfo { get; } = cultureInfo;

    /// <summary>The texts of this culture; edits through AsSettable() stay with it.</summary>
    internal TextsViewModel Texts { get; } = new();
}
