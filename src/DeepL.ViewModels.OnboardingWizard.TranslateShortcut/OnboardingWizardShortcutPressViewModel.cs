/*
 * Recognises the Ctrl+C+C key sequence from raw key-down and key-up calls and emits a signal
 * through ObserveShortcutPressedRequest when it completes. A small stage machine advances Start,
 * CtrlPressed, FirstCDown, SecondCDown, and the three Is…Selected flags mirror that progress for
 * the view. A wrong key, a late key or a Ctrl release resets everything. Time comes from the
 * injected date source.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities;
using DeepL.Utilities.Native;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.OnboardingWizard.TranslateShortcut;

internal sealed class OnboardingWizardShortcutPressViewModel : ViewModelBase, IOnboardingWizardShortcutPressViewModel
{
    private enum Stage
    {
        Start,
        CtrlPressed,
        FirstCDown,
        SecondCDown
    }
    private Stage currentStage = Stage.Start;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private readonly TimeSpan timeoutSpan = TimeSpan.FromMilliseconds(1500);
    private Key lastKeyDown = Key.None;
    /// <summary>
    /// Deadline for finishing the sequence. It stays MinValue while idle and after completion.
    /// </summary>
    private DateTimeOffset dueTimestamp = DateTimeOffset.MinValue;
    private readonly Subject<Unit> shortcutPressedSignal = new();
    private bool isCtrlSelected;
    private bool isFirstCSelected;
    private bool isSecondCSelected;

    public OnboardingWizardShortcutPressViewModel(
        IDateTimeOffsetSource dateTimeOffsetSource,
        ICurrentTextsViewModel currentTextsViewModel)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        this.dateTimeOffsetSource = dateTimeOffsetSource;
    }

    public bool IsCtrlSelected
    {
        get => isCtrlSelected;
        set => SetAndRaisePropertyChanged(ref isCtrlSelected, value);
    }
    public bool IsFirstCSelected
    {
        get => isFirstCSelected;
        set => SetAndRaisePropertyChanged(ref isFirstCSelected, value);
    }
    public bool IsSecondCSelected
    {
        get => isSecondCSelected;
        set => SetAndRaisePropertyChanged(ref isSecondCSelected, value);
    }
    public IObservable<Unit> ObserveShortcutPressedRequest => shortcutPressedSignal.AsObservable();
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    
    public void ProcessKeyUp(Key key)
    {
        // Clearing lastKeyDown on release lets the same key count again, which the second C needs.
        if (lastKeyDown == key) lastKeyDown = Key.None;
        
        if (IsControlKey(key)) Reset();
    }
    
    public void ProcessKeyDown(Key key)
    {
        // Repeated key-down events from a held key are ignored, so holding C cannot count as two
        // presses.
        if (lastKeyDown == key) return;
        lastKeyDown = key;
        
        if (!IsValidKey(key)) { Reset(); return; }

        var now = dateTimeOffsetSource.UtcNow;
        // The deadline is set once when Ctrl is pressed and is not extended by C. Example: Ctrl at
        // 0 ms sets the deadline to 1500 ms, so a C at 1600 ms resets instead of advancing. The
        // Start stage is exempt because its deadline is MinValue.
        if (now > dueTimestamp && currentStage != Stage.Start) { Reset(); return; }

        switch (currentStage)
        {
            case Stage.Start when IsControlKey(key):
                IsCtrlSelected = true;
                SetStage(Stage.CtrlPressed);
                dueTimestamp = dateTimeOffsetSource.UtcNow + timeoutSpan;
                break;
            case Stage.CtrlPressed when key == Key.C:
                IsFirstCSelected = true;
                SetStage(Stage.FirstCDown);
                break;
            case Stage.FirstCDown when key == Key.C:
                IsSecondCSelected = true;
                SetStage(Stage.SecondCDown);
                // The signal fires while the stage is SecondCDown. Because dueTimestamp then
                // becomes MinValue, the next valid key down only resets, and releasing Ctrl also
                // resets.
                shortcutPressedSignal.OnNext(Unit.Default);
                dueTimestamp = DateTimeOffset.MinValue;
                break;
            default:
                Reset();
                break;
        }
    }

    private bool IsValidKey(Key key)
    {
        return key == Key.C || key is Key.LeftCtrl or Key.RightCtrl;
    }

    private bool IsControlKey(Key key)
    {
        return key is Key.LeftCtrl or Key.RightCtrl;
    }
    
    private void Reset()
    {
        IsCtrlSelected = false;
        IsFirstCSelected = false;
        IsSecondCSelected = false;
        SetStage(Stage.Start);
        dueTimestamp = DateTimeOffset.MinValue;
    }

    private void SetStage(Stage stage)
    {
        currentStage = stage;
    }
}
