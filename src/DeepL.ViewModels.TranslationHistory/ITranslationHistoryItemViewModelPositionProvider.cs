namespace DeepL.ViewModels.TranslationHistory;

/// <summary>
/// Ordering lives here because the item view model itself exposes no position.
/// </summary>
public interface ITranslationHistoryItemViewModelPositionProvider
{
    /// <summary>
    /// Determines the position of a <see cref="ITranslationHistoryItemViewModel"/> in the history
    /// </summary>
    /// <param name="item">the item to retrieve the position of</param>
    /// <returns>an int indicating the position of the item</returns>
    int DeterminePosition(ITranslationHistoryItemViewModel item);
}
