/*
 * Holds one text option per usable culture, neutral first, and the texts now shown. Setting
 * CurrentOption checks the option and applies its culture as both the current and the default UI
 * culture. When the option or the texts differ, it switches and raises PropertyChanged for
 * CurrentOption and CurrentTexts. ShowKeys swaps only the texts and leaves the option unchanged.
 */
using System.ComponentModel;
using System.Globalization;

namespace MrMeeseeks.ResXToViewModelGenerator;

internal sealed class CurrentTextsViewModel : ICurrentTextsViewModel
{
    // The UI languages the app's .resx files were translated into.
    private static readonly string[] cultureNames =
    [
        "ar", "bg", "cs", "da", "de", "el", "en", "es", "et", "fi", "fr", "hu", "id", "it", "ja", "ko",
        "lt", "lv", "nb", "nl", "pl", "pt-BR", "pt-PT", "ro", "ru", "sk", "sl", "sv", "tr", "uk", "zh-Hans", "zh-Hant"
    ];

    private readonly TextsOptionViewModel[] options;
    private TextsOptionViewModel currentOption;
    private TextsViewModel currentTexts;

    public CurrentTextsViewModel()
    {
        // Index 0 is always the invariant culture; named cultures that fail to resolve are
        // dropped, so the list can be shorter than cultureNames plus one.
        options =
        [
            new TextsOptionViewModel(CultureInfo.InvariantCulture),
            ..cultureNames.Select(TryGetCulture).OfType<CultureInfo>().Select(culture => new TextsOptionViewModel(culture))
        ];
        currentOption = options[0];
        currentTexts = currentOption.Texts;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public ITextsViewModel CurrentTexts => currentTexts;

    public IReadOnlyList<ITextsOptionViewModel> AvailableOptions => options;

    public ITextsOptionViewModel CurrentOption
    {
        get => currentOption;
        set
        {
            // A null value also fails the pattern and throws.
            if (value is not TextsOptionViewModel option || !options.Contains(option))
                throw new ArgumentException("The option is not one of AvailableOptions.", nameof(value));

            // Applied before the early return, so setting the current option again still reapplies
            // its culture.
            CultureInfo.CurrentUICulture = option.CultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = option.CultureInfo;
            // Example: after ShowKeys, setting the same option fails this check because
            // currentTexts holds the key texts. Its own texts then come back and both events are
            // raised.
            if (option == currentOption && currentTexts == option.Texts) return;

            currentOption = option;
            currentTexts = option.Texts;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentOption)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentTexts)));
        }
    }

    public void ShowKeys()
    {
        currentTexts = TextsViewModel.CreateShowingKeys();
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentTexts)));
    }

    // Without ICU (invariant globalization) named cultures may not exist; such options are left out.
    private static CultureInfo? TryGetCulture(string name)
    {
        try
        {
            return CultureInfo.GetCultureInfo(name);
        }
        catch (CultureNotFoundException)
        {
            return null;
        }
    }
}
