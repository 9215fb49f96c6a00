/*
 * Declares what one history entry's view model exposes: preview strings, lengths and flow
 * directions for the source and target texts, a timestamp, a settable saved flag and the
 * underlying TranslationHistoryItem. It raises property change notifications, is disposable and
 * carries the ITransient marker from the DI utilities namespace.
 */
using System.ComponentModel;
using DeepL.ViewModels.Helper;
using DeepL.Models.Translator;
using DeepL.Models.TranslationHistory;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.TranslationHistory;

public interface ITranslationHistoryItemViewModel : INotifyPropertyChanged, IDisposable, ITransient
{
    #region Properties

    #region Preview

    string SourceLanguageText { get; }

    string TargetLanguageText { get; }

    string SourceTextPreview { get; }

    int SourceTextLength { get; }

    string SourceTextLengthText { get; }

    FlowDirectionViewModel SourceTextFlowDirection { get; }

    string TargetTextPreview { get; }

    int TargetTextLength { get; }

    string TargetTextLengthText { get; }

    FlowDirectionViewModel TargetTextFlowDirection { get; }

    #endregion

    #region Date/Time

    string TimestampText { get; }

    DateTimeOffset Timestamp { get; }

    #endregion

    #region User Action

    /// <summary>
    /// This is the only settable property here; because the interface extends
    /// INotifyPropertyChanged, bindings can observe its changes.
    /// </summary>
    bool IsSaved { get; set; }

    #endregion

    #region Data Access

    TranslationHistoryItem Item { get; }

    #endregion

    #endregion

    #region Methods

    /// <summary>
    /// Returns a HistoryItem, a separate type from the TranslationHistoryItem exposed by Item.
    /// </summary>
    HistoryItem ToHistoryItem();

    void UpdateTexts();

    void RefreshTranslations();

    #endregion
}
