/*
 * Forwards key presses and releases from the hosting window to the data context's shortcut-press
 * handler as native virtual-key codes, but only while this control is visible. The hooks are
 * attached on the first Loaded event, because the parent window can only be found once the control
 * sits in a visual tree. Both subscriptions are collected in a composite disposable created in the
 * constructor.
 */
using DeepL.Utilities.Extensions;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using DeepL.Utilities.Native;
using DeepL.ViewModels.OnboardingWizard.TranslateShortcut;
using System.Windows.Input;

namespace DeepL.Views.OnboardingWizard.TranslateShortcut;

public partial class OnboardingWizardShortcutControl
{
    public OnboardingWizardShortcutControl()
    {
        InitializeComponent();
        var compositeDisposable = new CompositeDisposable();

        // If the control is not inside a window when it loads, no key hooks are attached and keys
        // are never forwarded.
        Observable.FromEventPattern<RoutedEventArgs>(this, "Loaded")
            .Take(1)
            .Subscribe(_ =>
            {
                var window = Window.GetWindow(this);

                if (window is not null)
                {
                    // Listening on the window rather than on this control catches keys no matter
                    // which element has focus. Visibility is checked at event time, so hidden
                    // steps ignore keys.
                    Observable.FromEventPattern<KeyEventArgs>(
                            window,
                            "KeyDown")
                        .Where(_ => Visibility == Visibility.Visible)
                        .Subscribe(HandleKeyDownEvent)
                        .DisposeLaterBy(compositeDisposable);

                    Observable.FromEventPattern<KeyEventArgs>(
                            window,
                            "KeyUp")
                        .Where(_ => Visibility == Visibility.Visible)
                        .Subscribe(HandleKeyUpEvent)
                        .DisposeLaterBy(compositeDisposable);
                }
            });
    }

    private void HandleKeyDownEvent(EventPattern<KeyEventArgs> e)
    {
        // VirtualKeyFromKey yields 0 for keys with no virtual-key mapping, and those are dropped.
        // If the data context is null or not a shortcut-press view model, the key is ignored.
        var key = KeyInterop.VirtualKeyFromKey(e.EventArgs.Key);
        if (key != default)
        {
            (DataContext as IOnboardingWizardShortcutPressViewModel)?.ProcessKeyDown((DeepL.Utilities.Native.Key)key);
        }
    }

    private void HandleKeyUpEvent(EventPattern<KeyEventArgs> e)
    {
        var key = KeyInterop.VirtualKeyFromKey(e.EventArgs.Key);
        if (key != default)
        {
            (DataContext as IOnboardingWizardShortcutPressViewModel)?.ProcessKeyUp((DeepL.Utilities.Native.Key)key);
        }
    }
}
