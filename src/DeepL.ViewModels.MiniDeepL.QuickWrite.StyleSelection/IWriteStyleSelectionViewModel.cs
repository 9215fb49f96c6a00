using DeepL.Models.Write;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;

/// <summary>The style selection of the Quick Write page.</summary>
public interface IWriteStyleSelectionViewModel
{
    WriteStyle SelectedStyle { get; }

    /// <summary>Fires when the selection is applied or reset; true if the style changed (the page rewrites then).</summary>
    IObservable<bool> ObserveRetryRequestOnStyleChange { get; }

    string GetSelectedStyleDisplayName();

    void SetInitialWriteStyle(WriteStyle writeRequestWriteStyle);
}
