/*
 * Base for the localized texts of one shortcut preference: subclasses supply each string, and this
 * class re-raises EnableText, Description, Hint, HintLinkText and IsNotAvailableText on the main
 * scheduler whenever the current language texts change, so bound views refresh. ShortcutKeys and
 * Usage are not re-raised. The subscription is held until Dispose.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

public abstract class AbstractShortcutTexts : ViewModelBase, IShortcutPreferenceTexts, IScopeInstance
{
    protected AbstractShortcutTexts(ICurrentTextsViewModel currentTextsViewModel,
                                    IShortcutKeysTexts shortcutKeysTexts,
                                    IHaveMainScheduler haveMainScheduler)
    {
        ShortcutKeys = shortcutKeysTexts;
        CurrentTextsViewModel = currentTextsViewModel;

        CurrentTextsViewModel.ObserveProperty(x => x.CurrentTexts)
                             .ObserveOn(haveMainScheduler.MainScheduler)
                             .Subscribe(_ =>
                                        {
                                            RaisePropertyChanged(nameof(EnableText));
                                            RaisePropertyChanged(nameof(Description));
                                            RaisePropertyChanged(nameof(Hint));
                                            RaisePropertyChanged(nameof(HintLinkText));
                                            RaisePropertyChanged(nameof(IsNotAvailableText));
                                        })
                             .DisposeLaterBy(compositeDisposable);
    }

    private readonly CompositeDisposable compositeDisposable = new();

    public abstract KeyboardShortcutPreferenceUsage Usage { get; }

    public abstract string EnableText { get; }

    public IShortcutKeysTexts ShortcutKeys { get; }

    public abstract string Description { get; }

    public abstract string Hint { get; }

    public abstract string HintLinkText { get; }

    public abstract string IsNotAvailableText { get; }

    /// <summary>
    /// Protected so subclass getters can read the current localized texts.
    /// </summary>
    protected ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <summary>
    /// Ends the language-change subscription.
    /// </summary>
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
