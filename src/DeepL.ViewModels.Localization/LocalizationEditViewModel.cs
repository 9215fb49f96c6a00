/*
 * Builds an editable list of localization entries, one for each string property of the current
 * texts object, using reflection. Each entry receives a getter that reads the live value and a
 * setter that writes through the settable view of the same texts. The list is rebuilt whenever the
 * CurrentTexts property changes, so the entries always point at the current texts object. The
 * subscription that drives the rebuild lives in a composite disposable, and Dispose releases it.
 */
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using NanoByte.Common;
using DeepL.NativeApps.Windows.Texts;

namespace DeepL.ViewModels.Localization;

internal sealed class LocalizationEditViewModel : ViewModelBase, ILocalizationEditViewModel, IContainerInstance, IDisposable
{
    public ReadOnlyObservableCollection<ILocalizationEditEntryViewModel> Entries { get; }

    private readonly ObservableCollection<ILocalizationEditEntryViewModel> entries = [];
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly ICurrentTextsViewModel currentTextsViewModel;

    public LocalizationEditViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        Func<string, Func<string>, Action<string>, ILocalizationEditEntryViewModel> localizationEditEntryViewModelFactory)
    {
        this.currentTextsViewModel = currentTextsViewModel;
        Entries = new ReadOnlyObservableCollection<ILocalizationEditEntryViewModel>(entries);
        // The list is filled once immediately, because the subscription below only fires on later
        // CurrentTexts changes.
        populateEntries();
        currentTextsViewModel.ObserveProperty(nameof(currentTextsViewModel.CurrentTexts))
                             .Subscribe(_ => populateEntries())
                             .DisposeLaterBy(compositeDisposable);

        void populateEntries()
        {
            // Clearing first drops entries bound to the previous texts object, whose getters and
            // setters would otherwise keep targeting it.
            entries.Clear();

            foreach (ILocalizationEditEntryViewModel entry in GetEntries(
                         currentTextsViewModel.CurrentTexts,
                         currentTextsViewModel.CurrentTexts.AsSettable(),
                         localizationEditEntryViewModelFactory))
            {
                entries.Add(entry);
            }
        }
    }

    public void SetKeysLocalization() => currentTextsViewModel.ShowKeys();

    public void Dispose() => compositeDisposable.Dispose();

    /// <summary>
    /// Entries are produced lazily with yield return, and populateEntries enumerates them fully.
    /// The settable type drives which names appear.
    /// </summary>
    internal static IEnumerable<ILocalizationEditEntryViewModel> GetEntries(
        ITextsViewModel gettableLocalizations,
        ISettableTextsViewModel settableLocalizations,
        Func<string, Func<string>, Action<string>, ILocalizationEditEntryViewModel> factory)
    {
        var settableProperties = settableLocalizations.GetType().GetProperties();
        var gettableProperties = gettableLocalizations.GetType().GetProperties();

        // Only properties of type string become entries. Other property types on the settable
        // object are skipped.
        var stringProperties = settableProperties.Where(pi => pi.PropertyType == typeof(string))
                                                 .Select(pi => pi.Name);
        foreach (string stringPropertyName in stringProperties)
        {
            // Every string property name on the settable type must also exist on the gettable
            // type, otherwise First throws InvalidOperationException.
            var getter = gettableProperties.First(pi => pi.Name == stringPropertyName).GetMethod;
            var setter = settableProperties.First(pi => pi.Name == stringPropertyName).SetMethod;

            // The getter is re-invoked on every call, so the entry always shows the current value.
            // A null result or a missing get method yields an empty string, and a missing set
            // method makes writes do nothing.
            yield return factory(stringPropertyName, () => (string)getter?.Invoke(gettableLocalizations, []) ?? string.Empty, val => setter?.Invoke(settableLocalizations, [val]));
        }
    }
}
