using System;
using DeepL.Utilities;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.TranslationHistory;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.ViewModels.Helper;
using DeepL.Utilities.Scheduling;
using DeepL.Models.Translator;

namespace DeepL.ViewModels.TranslationHistory;

/// <summary>
/// Wraps one history entry. Previews and the timestamp are fixed when it is built. Language and
/// length texts are computed on each read, so nothing updates them unless RefreshTranslations
/// raises their change events.
/// </summary>
internal sealed class TranslationHistoryItemViewModel : ViewModelBase, ITranslationHistoryItemViewModel, IDisposable, ITransient
{
    /// <summary>
    /// Applies to both previews. ToHistoryItem sends these shortened previews, not the full texts.
    /// </summary>
    internal const int MaxTextPreviewLength = 250;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly ICultures cultures;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly CompositeDisposable compositeDisposable = new();
    
    public string SourceLanguageText =>
        cultures.GetLocalizedLanguageName(cultures.ResolveLanguageCode(Item.SourceLanguage));

    public string TargetLanguageText =>
        cultures.GetLocalizedLanguageName(cultures.ResolveLanguageCode(Item.TargetLanguage));

    public string SourceTextPreview { get; }
    public int SourceTextLength => Item.SourceTextLength;

    /// <summary>
    /// "{0}" becomes the plain count, so 1234 gives "1234" without grouping.
    /// </summary>
    public string SourceTextLengthText =>
        currentTextsViewModel.CurrentTexts.translationHistory_entry_text_length.Replace("{0}", Item.SourceTextLength.ToString());

    public FlowDirectionViewModel SourceTextFlowDirection =>
        cultures.ResolveLanguageCode(Item.SourceLanguage).DetermineFlowDirection();
    
    public string TargetTextPreview { get; }
    public int TargetTextLength => Item.TargetTextLength;

    public string TargetTextLengthText =>
        currentTextsViewModel.CurrentTexts.translationHistory_entry_text_length.Replace("{0}", Item.TargetTextLength.ToString());
    
    public FlowDirectionViewModel TargetTextFlowDirection =>
        cultures.ResolveLanguageCode(Item.TargetLanguage).DetermineFlowDirection();
    
    /// <summary>
    /// The elapsed text is set only at construction and by UpdateTexts; it does not age by itself.
    /// </summary>
    private string timestampText;
    public string TimestampText
    {
        get => timestampText;
        private set => SetAndRaisePropertyChanged(ref timestampText, value);
    }

    public DateTimeOffset Timestamp { get; }
    
    private bool isSaved;
    public bool IsSaved
    {
        // Reads false without TranslatorPro access, even when the stored flag is true. The setter
        // then ignores writes, so the stored flag keeps its value and shows again once access
        // returns.
        get => currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(UserProduct.TranslatorPro) && isSaved;
        set
        {
            if (currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(UserProduct.TranslatorPro))
            {
                SetAndRaisePropertyChanged(ref isSaved, value);
            }
        }
    }

    public TranslationHistoryItem Item { get; }
    
    public TranslationHistoryItemViewModel(
        TranslationHistoryItem item,
        ICultures cultures,
        ICurrentUserFeatures currentUserFeatures,
        ICurrentTextsViewModel currentTextsViewModel,
        IDateTimeOffsetSource dateTimeOffsetSource,
        IHaveMainScheduler haveMainScheduler)
    {
        this.currentTextsViewModel = currentTextsViewModel;
        this.cultures = cultures;
        this.dateTimeOffsetSource = dateTimeOffsetSource;
        this.currentUserFeatures = currentUserFeatures;

        Item = item;
        Timestamp = item.Timestamp;

        timestampText = this.cultures.GetHumanReadableElapsedTimeText(this.dateTimeOffsetSource.Now - Timestamp, Timestamp);
        
        SourceTextPreview = item.SourceText.LimitLength(MaxTextPreviewLength, StringExtensions.LimitLengthLocation.End);
        TargetTextPreview = item.TargetText.LimitLength(MaxTextPreviewLength, StringExtensions.LimitLengthLocation.End);

        // The IsSaved getter depends on user features, so every feature change raises IsSaved on
        // the main scheduler. The subscription ends in Dispose.
        this.currentUserFeatures.ObserveUserFeatureChanges.ObserveOn(haveMainScheduler.MainScheduler).Subscribe(_ =>
        {
            RaisePropertyChanged(nameof(IsSaved));
        }).DisposeLaterBy(compositeDisposable);
    }
    
    /// <summary>
    /// Carries the IsSaved getter's value, so the flag is false without TranslatorPro access.
    /// </summary>
    public HistoryItem ToHistoryItem() =>
        new(Item.SourceLanguage, Item.TargetLanguage, SourceTextPreview, TargetTextPreview, IsSaved, Item.Payload);
    
    public void UpdateTexts()
    {
        TimestampText = cultures.GetHumanReadableElapsedTimeText(dateTimeOffsetSource.Now - Timestamp, Timestamp);
    }

    public void RefreshTranslations()
    {
        // The timestamp text is recomputed first; the computed properties are then re-read through
        // their change events.
        UpdateTexts();   
        RaisePropertyChanged(nameof(SourceLanguageText));
        RaisePropertyChanged(nameof(TargetLanguageText));
        RaisePropertyChanged(nameof(SourceTextLengthText));
        RaisePropertyChanged(nameof(TargetTextLengthText));
    }
    
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
