using DeepL.Models.Localization;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reactive.Linq;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Localization;

/// <summary>
/// A single cultureInfo/language option
/// </summary>
public sealed class CultureViewModel : ViewModelBase, IDisposable
{
    /// <summary>
    /// <inheritdoc cref="CultureInfo.Name"/>
    /// </summary>
    public string Name => CultureInfo.Name;

    /// <summary>
    /// The native name in Title Case
    /// </summary>
    public string NativeName => DisplayNameOverwrite ?? CultureInfo.TextInfo.ToTitleCase(CultureInfo.NativeName);

    /// <summary>
    /// The name used for display or <see cref="DisplayNameOverwrite"/> in case is defined
    /// </summary>
    public string DisplayName => DisplayNameOverwrite ?? cultures.GetLocalizedLanguageName(CultureInfo);

    /// <summary>
    /// The display name overwrite if not null
    /// Will be used to overwrite the <see cref="DisplayName"/> property
    /// </summary>
    public string? DisplayNameOverwrite
    {
        get;
        set
        {
            // DisplayName derives from the overwrite, so it is raised only when the value actually
            // changed.
            if(SetAndRaisePropertyChanged(ref field, value))
                RaisePropertyChanged(nameof(DisplayName));
        }
    }

    /// <summary>
    /// The underlying culture info
    /// </summary>
    public CultureInfo CultureInfo { get; }

    /// <summary>
    /// The texts subscription lives until Dispose.
    /// </summary>
    public CultureViewModel(CultureInfo cultureInfo,
        ICultures cultures,
        ICurrentTextsViewModel currentTextsViewModel,
        IHaveMainScheduler haveMainScheduler)
    {
        this.cultures = cultures;
        CultureInfo = cultureInfo;

        // StartWith covers the initial state; ObserveOn moves the notifications onto the main scheduler.
        currentTextsViewModel
            .ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
            .StartWith(nameof(ICurrentTextsViewModel.CurrentTexts))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe( _ =>
            {
                // DisplayName depends on the current texts through GetLocalizedLanguageName, so it
                // must be re-raised when the texts change.
                RaisePropertyChanged(nameof(Name));
                RaisePropertyChanged(nameof(DisplayName));
            })
            .DisposeLaterBy(compositeDisposable);
    }

    public bool IsSupportingFormalityWithTargetLanguage(CultureViewModel targetLanguageViewModel)
    {
       // True unless the source is a key in FormalityUnsupportedLanguagePairs and the target is in
       // its array. For example, a Korean source with a Japanese target returns false. Sources
       // without an entry always return true.
       return !cultures.FormalityUnsupportedLanguagePairs.TryGetValue(CultureInfo, out var unsupported) 
              || !unsupported.Contains(targetLanguageViewModel.CultureInfo);
    }
    
    public bool IsSupportingFormalityAsTargetLanguage()
    {
        return cultures.FormalitySupportedLanguages.Contains(CultureInfo);
    }

    /// <inheritdoc />
    public override bool Equals([NotNullWhen(true)] object? obj)
    {
        // Equality and hash use only CultureInfo, so view models for the same culture are equal
        // even with different display overwrites.
        return obj is CultureViewModel vm && CultureInfo.Equals(vm.CultureInfo);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return CultureInfo.GetHashCode();
    }

    [UsedImplicitly]
    public override string ToString() => CultureInfo.ToString();

    /// <summary>
    /// Stops the texts subscription.
    /// </summary>
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
    
    //Infrastructure
    private readonly ICultures cultures;
    private readonly System.Reactive.Disposables.CompositeDisposable compositeDisposable = [];
}
