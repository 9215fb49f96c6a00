/*
 * Maps the per-instance preferences in the stored Options entity to typed properties. Each getter
 * reads repository.Entity.InstancePreferences at call time. Each setter goes through Set, which
 * changes that object and saves the repository. Culture lists are stored as culture names and
 * turned back into CultureInfo on read. The assistant flag and the suggested comprehension
 * languages also push the new value to subscribers, but only when it differs from the stored one.
 * Dispose releases both subjects through compositeDisposable.
 */
using System.Globalization;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.DocTrans;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Theming;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.Persistence.Option.Handling;

internal sealed class InstancePreferencesHandling : IInstancePreferencesHandling, IContainerInstance, IDisposable
{
    private readonly IRepository<Options> repository;
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly Subject<bool> assistantChanges;
    private readonly Subject<CultureInfo[]> suggestedTargetLanguagesForComprehensionChanges;

    /// <summary>
    /// Used only to log culture names that cannot be resolved, so it must be set before any culture
    /// property is read.
    /// </summary>
    public required ILogger Logger { get; init; }

    public InstancePreferencesHandling(IRepository<Options> repository)
    {
        this.repository = repository;
        // Both subjects are registered with compositeDisposable, so a single Dispose releases them
        // together.
        assistantChanges = new Subject<bool>().DisposeLaterBy(compositeDisposable);
        suggestedTargetLanguagesForComprehensionChanges = new Subject<CultureInfo[]>().DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Read from the repository on every access rather than cached in a field.
    /// </summary>
    private InstancePreferences Preferences => repository.Entity.InstancePreferences;

    public bool UseMiniDeepLOnShortcut
    {
        get => Preferences.UseMiniDeepLOnShortcut;
        set => Set(preferences => preferences.UseMiniDeepLOnShortcut = value);
    }

    public bool UseAppOnShortcut
    {
        get => Preferences.UseAppOnShortcut;
        set => Set(preferences => preferences.UseAppOnShortcut = value);
    }

    public bool ShouldIgnoreEmptyShortcut
    {
        get => Preferences.ShouldIgnoreEmptyShortcut;
        set => Set(preferences => preferences.ShouldIgnoreEmptyShortcut = value);
    }

    public bool UseAssistant
    {
        get => Preferences.UseAssistant;
        set
        {
            // An unchanged value returns early, so a no-op assignment neither saves nor notifies
            // observers.
            if (Preferences.UseAssistant == value)
            {
                return;
            }

            Set(preferences => preferences.UseAssistant = value);
            // Notified after the save, so a subscriber that reads UseAssistant sees the new value.
            assistantChanges.OnNext(value);
        }
    }

    public IObservable<bool> ObserveAssistantChanges => assistantChanges.AsObservable();

    public CultureInfo[] SuggestedTargetLanguagesForComprehension
    {
        get => ToCultures(Preferences.SuggestedTargetLanguagesForComprehension);
        set
        {
            // The names are compared in order, so [de-DE, fr-FR] against a stored [fr-FR, de-DE]
            // counts as a change and is saved and signalled.
            var names = ToNames(value);
            if (names.SequenceEqual(Preferences.SuggestedTargetLanguagesForComprehension))
            {
                return;
            }

            Set(preferences => preferences.SuggestedTargetLanguagesForComprehension = names);
            // Subscribers get the caller's array as passed, not a list read back from storage.
            suggestedTargetLanguagesForComprehensionChanges.OnNext(value);
        }
    }

    public IObservable<CultureInfo[]> ObserveSuggestedTargetLanguagesForComprehensionChanges =>
        suggestedTargetLanguagesForComprehensionChanges.AsObservable();

    public CultureInfo? SelectedUiLanguage
    {
        // A stored name that no longer resolves reads as null, the same as no selection.
        get => Preferences.SelectedUiLanguage is { } name ? ToCulture(name) : null;
        set => Set(preferences => preferences.SelectedUiLanguage = value?.Name);
    }

    public UiTheme UserUiTheme
    {
        get => Preferences.UserUiTheme;
        set => Set(preferences => preferences.UserUiTheme = value);
    }

    public string DocTransSaveFolder
    {
        get => Preferences.DocTransSaveFolder;
        set => Set(preferences => preferences.DocTransSaveFolder = value);
    }

    public DocTransSaveFolderStrategy DocTransSaveFolderStrategy
    {
        get => Preferences.DocTransSaveFolderStrategy;
        set => Set(preferences => preferences.DocTransSaveFolderStrategy = value);
    }

    public CultureInfo[] ScreenCaptureLanguages
    {
        get => ToCultures(Preferences.ScreenCaptureLanguages);
        // Unlike the comprehension languages, this setter saves even an unchanged list and
        // notifies no one.
        set => Set(preferences => preferences.ScreenCaptureLanguages = ToNames(value));
    }

    public string ImageTranslationLastSourceLanguage
    {
        get => Preferences.ImageTranslationLastSourceLanguage;
        set => Set(preferences => preferences.ImageTranslationLastSourceLanguage = value);
    }

    public string ImageTranslationLastTargetLanguage
    {
        get => Preferences.ImageTranslationLastTargetLanguage;
        set => Set(preferences => preferences.ImageTranslationLastTargetLanguage = value);
    }

    /// <summary>
    /// Every setter goes through here: it applies the change to the live preferences object and
    /// then saves the whole Options entity.
    /// </summary>
    private void Set(Action<InstancePreferences> set)
    {
        set(Preferences);
        repository.Save();
    }

    /// <summary>
    /// Keeps the input order and any duplicates; an empty input stores an empty array.
    /// </summary>
    private static string[] ToNames(IEnumerable<CultureInfo> cultures) => cultures.Select(culture => culture.Name).ToArray();

    // Names that are no (longer) known cultures are left out.
    private CultureInfo[] ToCultures(IEnumerable<string> names) => names.Select(ToCulture).OfType<CultureInfo>().ToArray();

    /// <summary>
    /// Returns null for an unknown name instead of throwing, and logs the name and the exception.
    /// </summary>
    private CultureInfo? ToCulture(string name)
    {
        try
        {
            return CultureInfo.GetCultureInfo(name);
        }
        catch (CultureNotFoundException e)
        {
            Logger.Warning("Could not get culture from stored name '{Name}': {Exception}", name, e);
            return null;
        }
    }

    public void Dispose() => compositeDisposable.Dispose();
}
