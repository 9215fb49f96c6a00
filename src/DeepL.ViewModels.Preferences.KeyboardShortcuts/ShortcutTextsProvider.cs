/*
 * Returns the text set for a shortcut usage from all registered text implementations, copied once
 * into a list so lookups do not enumerate the injected sequence again.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

using System.Collections.Generic;
using System.Linq;

using Utilities.DI;

public sealed class ShortcutTextsProvider : IShortcutTextsProvider, IScopeInstance
{
    private readonly IEnumerable<IShortcutPreferenceTexts> shortcutTexts;

    public ShortcutTextsProvider(IEnumerable<IShortcutPreferenceTexts> shortcutTexts)
    {
        this.shortcutTexts = shortcutTexts.ToList();
    }

    public IShortcutPreferenceTexts GetTexts(KeyboardShortcutPreferenceUsage usage)
    {
        // First throws InvalidOperationException when no set has this usage; if several match, the
        // earliest registered one wins.
        return shortcutTexts.First(text => text.Usage == usage);
    }
}
