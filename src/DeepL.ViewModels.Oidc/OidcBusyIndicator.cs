/*
 * Holds the shared flag that says a login, logout or sign-up is in progress. Changes are reported
 * both as PropertyChanged and on an observable.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Oidc;

internal sealed class OidcBusyIndicator : ViewModelBase, IOidcBusyIndicator, IContainerInstance, IDisposable
{
    private readonly Subject<bool> busySubject = new Subject<bool>();
    private bool isLogginIn;

    public IObservable<bool> ObserveBusyChanges => busySubject.AsObservable();

    public bool IsBusy
    {
        get => isLogginIn;
        set
        {
            // The subject emits only when SetAndRaisePropertyChanged reports a change, so setting
            // the same value twice produces one emission, not two.
            bool changed = SetAndRaisePropertyChanged(ref isLogginIn, value);
            if (changed)
            {
                busySubject.OnNext(value);
            }
        }
    }

    public void Dispose()
    {
        busySubject.Dispose();
    }
}
