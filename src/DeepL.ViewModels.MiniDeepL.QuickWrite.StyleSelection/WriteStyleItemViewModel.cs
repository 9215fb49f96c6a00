/*
 * Holds one writing style with its scope and display label, plus a selectable flag that raises
 * change notifications so a list of these items can back a selection UI.
 */
using DeepL.ViewModels.Helper;
using DeepL.Models.Write;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;

internal class WriteStyleItemViewModel : ViewModelBase, IWriteStyleItemViewModel
{
    public WriteStyleItemViewModel(WriteStyle style, WriteStyleScope scope, string displayName)
    {
        Style = style;
        Scope = scope;
        DisplayName = displayName;
    }

    public WriteStyle Style { get; }

    public WriteStyleScope Scope { get; }

    public string DisplayName { get; }

    /// <summary>
    /// The style's enum name is appended, so each style gets its own automation identifier.
    /// </summary>
    public string AutomationId => "MiniDeepLWindow_QuickWriteTab_StyleSelection_" + Style;

    private bool isSelected;

    public bool IsSelected
    {
        get => isSelected;
        set => SetAndRaisePropertyChanged(ref isSelected, value);
    }
}
