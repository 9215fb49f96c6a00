/*
 * Represents one OCR language option: its culture, localized name, and the selection and
 * availability flags that the page view model drives. When the current texts change, it re-raises
 * DisplayName so bound labels pick up the new language. That text subscription is held until
 * Dispose. Reset restores the default selection of German and English.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reactive.Linq;
using DeepL.Models.Localization;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Preferences.FilesAndTranslation;

public sealed class OcrLanguageSettingViewModel : ViewModelBase, IDisposable
{
    public CultureInfo OcrLanguage { get; }
    
    /// <summary>
    /// Computed on every read, so raising DisplayName is enough to refresh it.
    /// </summary>
    public string DisplayName => cultures.GetLocalizedLanguageName(OcrLanguage);
    
    public bool IsSelected
    {
        get => isSelected;
        set => SetAndRaisePropertyChanged(ref isSelected, value);
    }
    
    public bool IsAvailable
    {
        get => isAvailable;
        set => SetAndRaisePropertyChanged(ref isAvailable, value);
    }

    private readonly IDisposable disposable;
    private readonly ICultures cultures;
    private bool isSelected;
    private bool isAvailable;

    public OcrLanguageSettingViewModel(CultureInfo ocrLanguage, ICultures cultures, ICurrentTextsViewModel currentTextsViewModel)
    {
        OcrLanguage = ocrLanguage;
        this.cultures = cultures;
        // Listens to PropertyChanged on the texts view model and reacts only when CurrentTexts
        // changes.
        disposable = Observable.FromEventPattern<PropertyChangedEventArgs>(currentTextsViewModel, nameof(INotifyPropertyChanged.PropertyChanged))
            .Where(e => e.EventArgs.PropertyName == nameof(ICurrentTextsViewModel.CurrentTexts))
            .Subscribe(_ => RaisePropertyChanged(nameof(DisplayName)));
    }
    
    public void Dispose()
    {
        disposable.Dispose();
    }
    
    /// <summary>
    /// Selects this option only if its culture is German or English, and deselects it otherwise. If
    /// neither culture is supported, the list resets to nothing selected.
    /// </summary>
    public void Reset()
    {
        IsSelected = Equals(OcrLanguage, CultureInfos.German) || Equals(OcrLanguage, CultureInfos.English);
    }
}
