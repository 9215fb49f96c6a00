/*
 * Passes every member of IInstancePreferencesHandling through to the instance it wraps, with no
 * state, checks or events of its own. Reads, writes and both change streams therefore behave as in
 * the wrapped object, including its early return on unchanged values and its save on each set.
 * Because the interface is implemented by delegation, a member added to the interface needs a
 * matching forwarding member here.
 */
using System.Globalization;
using DeepL.Models.DocTrans;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Theming;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.Option.Handling;

// The instance preferences as the container hands them to the UI culture (CurrentCultureInfo).
internal sealed class InstancePreferencesHandlingProxy(IInstancePreferencesHandling instancePreferencesHandling) : IInstancePreferencesHandling, ITransient
{
    public bool UseMiniDeepLOnShortcut
    {
        get => instancePreferencesHandling.UseMiniDeepLOnShortcut;
        set => instancePreferencesHandling.UseMiniDeepLOnShortcut = value;
    }

    public bool UseAppOnShortcut
    {
        get => instancePreferencesHandling.UseAppOnShortcut;
        set => instancePreferencesHandling.UseAppOnShortcut = value;
    }

    public bool ShouldIgnoreEmptyShortcut
    {
        get => instancePreferencesHandling.ShouldIgnoreEmptyShortcut;
        set => instancePreferencesHandling.ShouldIgnoreEmptyShortcut = value;
    }

    public bool UseAssistant
    {
        get => instancePreferencesHandling.UseAssistant;
        set => instancePreferencesHandling.UseAssistant = value;
    }

    /// <summary>
    /// Returns the wrapped stream itself, so values set through this proxy and values set directly
    /// on the wrapped object both arrive here.
    /// </summary>
    public IObservable<bool> ObserveAssistantChanges => instancePreferencesHandling.ObserveAssistantChanges;

    public CultureInfo[] SuggestedTargetLanguagesForComprehension
    {
        get => instancePreferencesHandling.SuggestedTargetLanguagesForComprehension;
        set => instancePreferencesHandling.SuggestedTargetLanguagesForComprehension = value;
    }

    public IObservable<CultureInfo[]> ObserveSuggestedTargetLanguagesForComprehensionChanges =>
        instancePreferencesHandling.ObserveSuggestedTargetLanguagesForComprehensionChanges;

    /// <summary>
    /// Setting null clears the stored UI language in the wrapped object.
    /// </summary>
    public CultureInfo? SelectedUiLanguage
    {
        get => instancePreferencesHandling.SelectedUiLanguage;
        set => instancePreferencesHandling.SelectedUiLanguage = value;
    }

    public UiTheme UserUiTheme
    {
        get => instancePreferencesHandling.UserUiTheme;
        set => instancePreferencesHandling.UserUiTheme = value;
    }

    public string DocTransSaveFolder
    {
        get => instancePreferencesHandling.DocTransSaveFolder;
        set => instancePreferencesHandling.DocTransSaveFolder = value;
    }

    public DocTransSaveFolderStrategy DocTransSaveFolderStrategy
    {
        get => instancePreferencesHandling.DocTransSaveFolderStrategy;
        set => instancePreferencesHandling.DocTransSaveFolderStrategy = value;
    }

    /// <summary>
    /// The wrapped setter stores names and its getter drops the ones that do not resolve, so the
    /// array read back can be shorter than the one set.
    /// </summary>
    public CultureInfo[] ScreenCaptureLanguages
    {
        get => instancePreferencesHandling.ScreenCaptureLanguages;
        set => instancePreferencesHandling.ScreenCaptureLanguages = value;
    }

    public string ImageTranslationLastSourceLanguage
    {
        get => instancePreferencesHandling.ImageTranslationLastSourceLanguage;
        set => instancePreferencesHandling.ImageTranslationLastSourceLanguage = value;
    }

    public string ImageTranslationLastTargetLanguage
    {
        get => instancePreferencesHandling.ImageTranslationLastTargetLanguage;
        set => instancePreferencesHandling.ImageTranslationLastTargetLanguage = value;
    }
}
