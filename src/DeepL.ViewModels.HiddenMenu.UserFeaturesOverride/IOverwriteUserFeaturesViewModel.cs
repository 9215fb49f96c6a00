/*
 * Contract for overriding the user's feature set. It has an activation flag, feature toggles and a
 * list of per-extension document size limits. It also has a service level for each of text
 * translation, write and document translation, each picked from its own array of allowed values.
 * Commands reset to the current features, refresh user data, and add or remove size limits, with
 * CanDeleteDocumentTranslationFileSizeLimit available to gate removal.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;

public enum UserFeaturesServiceLevelViewModel
{
    /// <summary>
    /// Unspecified is the zero default and is distinct from None.
    /// </summary>
    Unspecified,
    None,
    Free,
    Pro,
}

public interface IOverwriteUserFeaturesViewModel : INotifyPropertyChanged
{
    bool IsServerNotLive { get; }

    bool IsOverwriteActive { get; set; }

    bool HasInactiveSubscriptionWarning { get; set; }

    bool IsOcrAvailable { get; set; }

    bool IsDocTransFormalityAvailable { get; set; }

    ObservableCollection<IOverwriteUserFeaturesDocTransViewModel> DocumentTranslationFileSizeLimits { get; }

    bool CanDeleteDocumentTranslationFileSizeLimit { get; }

    UserFeaturesServiceLevelViewModel[] PossibleTextTranslationServiceLevels { get; }

    UserFeaturesServiceLevelViewModel[] PossibleWriteServiceLevels { get; }

    UserFeaturesServiceLevelViewModel[] PossibleDocTransServiceLevels { get; }

    UserFeaturesServiceLevelViewModel TextTranslationServiceLevel { get; set; }

    UserFeaturesServiceLevelViewModel WriteServiceLevel { get; set; }

    UserFeaturesServiceLevelViewModel DocTransServiceLevel { get; set; }

    ICommand ResetToCurrentUserFeaturesCommand { get; }

    ICommand AddDocTransFileSizeLimitCommand { get; }

    ICommand RemoveDocumentTranslationFileSizeLimitCommand { get; }

    ICommand RefreshUserDataCommand { get; }
}
