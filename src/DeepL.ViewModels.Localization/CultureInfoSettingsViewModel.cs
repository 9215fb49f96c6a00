/*
 * Picks the UI culture through a fallback chain and applies the result both to the texts view
 * model and to the process culture. The constructor loads the persisted user choice and resolves
 * once with the startup flag, so the culture from app configuration is tried first only at
 * startup. Each later change to UserSelectedCultureInfo is persisted and resolved again without
 * the configuration step. A null selection means the operating system language is followed.
 */
using System.Globalization;
using DeepL.Models.Localization;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Culture;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Localization;

internal class CultureInfoSettingsViewModel : ViewModelBase, ICultureInfoSettingsViewModel, IContainerInstance
{
    public CultureInfoSettingsViewModel(
        ICurrentCultureInfo currentCultureInfo,
        ICurrentTextsViewModel currentTextsViewModel,
        ISetCurrentCultureInfo setCurrentCultureInfo,
        IInstancePreferencesHandling instancePreferencesHandling,
        IAppConfigurationCultureProxy appConfigurationCultureProxy)
    {
        this.currentCultureInfo = currentCultureInfo;
        this.currentTextsViewModel = currentTextsViewModel;
        this.setCurrentCultureInfo = setCurrentCultureInfo;
        this.instancePreferencesHandling = instancePreferencesHandling;
        this.appConfigurationCultureProxy = appConfigurationCultureProxy;
        // The first available option is the operating system entry, so it is left out here; a null
        // UserSelectedCultureInfo stands for it instead.
        AvailableCultureInfosForUserSelection =
            new List<CultureInfo>(currentTextsViewModel.AvailableOptions.Skip(1).Select(o => o.CultureInfo)); // Skip "Operating System"
        // The backing field is set directly rather than through the setter, so construction
        // neither writes the preference back nor raises property changes; the next line then
        // applies it.
        userSelectedCultureInfo = instancePreferencesHandling.SelectedUiLanguage;
        UpdateResultingCultureInfo(isStarting: true);
    }

    /// <inheritdoc />
    public CultureInfo? UserSelectedCultureInfo
    {
        get => userSelectedCultureInfo;
        set
        {
            // An unchanged value returns here, so nothing is persisted or re-resolved.
            if (!SetAndRaisePropertyChanged(ref userSelectedCultureInfo!, value)) return;
            instancePreferencesHandling.SelectedUiLanguage = userSelectedCultureInfo;
            UpdateResultingCultureInfo(isStarting: false);
            RaisePropertyChanged(nameof(IsOperatingSystemCultureInfoChosen));
        }
    }

    /// <inheritdoc />
    public IEnumerable<CultureInfo> AvailableCultureInfosForUserSelection { get; }

    /// <inheritdoc />
    public bool IsOperatingSystemCultureInfoChosen => UserSelectedCultureInfo == null;

    #region Internals

    /// <summary>
    /// Is invoked both at startup as well as when a user changes the ui language explicitly
    /// </summary>
    /// <param name="isStarting">True if the system terms are used to determine ui language</param>
    private void UpdateResultingCultureInfo(bool isStarting)
    {
        // The first non-null result wins: app configuration (startup only), the user selection,
        // the OS culture, English, then the first option. For example, with no configured culture,
        // no user selection and an OS culture with no exact option, an option that IsSimilarTo
        // accepts for the OS culture is chosen.
        ITextsOptionViewModel? textOption = isStarting ? DetermineTextsOption(appConfigurationCultureProxy.CultureInfoByAppConfiguration) : null;
        textOption ??= DetermineTextsOption(UserSelectedCultureInfo);
        textOption ??= DetermineTextsOption(currentCultureInfo.OsCulture);
        textOption ??= DetermineTextsOption(CultureInfos.English);
        // This last fallback indexes the options directly and needs at least one to exist.
        textOption ??= currentTextsViewModel.AvailableOptions[0];
        currentTextsViewModel.CurrentOption = textOption;
        setCurrentCultureInfo.SetCurrentCulture(textOption.CultureInfo);
    }

    /// <summary>
    /// Determines the texts option that belongs to the provided culture or null in case no fitting option is found
    /// </summary>
    /// <param name="cultureInfo">The culture info to find the options for</param>
    /// <returns>The texts option or null</returns>
    private ITextsOptionViewModel? DetermineTextsOption(CultureInfo? cultureInfo)
    {
        // Null and the invariant culture yield null so the chain moves on to its next candidate;
        // an exact match is preferred over a similar one.
        if (cultureInfo == null || cultureInfo.Equals(CultureInfo.InvariantCulture)) return null;
        var availableOptions = currentTextsViewModel.AvailableOptions;
        return
            availableOptions.FirstOrDefault(o => Equals(o.CultureInfo, cultureInfo)) ??
            availableOptions.FirstOrDefault(o => o.CultureInfo.IsSimilarTo(cultureInfo));
    }

    private CultureInfo? userSelectedCultureInfo;
    private readonly ICurrentCultureInfo currentCultureInfo;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly ISetCurrentCultureInfo setCurrentCultureInfo;
    private readonly IInstancePreferencesHandling instancePreferencesHandling;
    private readonly IAppConfigurationCultureProxy appConfigurationCultureProxy;

    #endregion Internals
}
