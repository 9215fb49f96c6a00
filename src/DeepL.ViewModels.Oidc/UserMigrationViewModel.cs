/*
 * Backs the user-migration dialog. Both commands push a unit through a subject that the view
 * observes to close the dialog, and the log-in command then opens the OIDC login display. The
 * subject is owned by a composite disposable, so a single Dispose call tears it down.
 */
using System;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Oidc.Display;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;

namespace DeepL.ViewModels.Oidc;

internal sealed class UserMigrationViewModel : ViewModelBase, IUserMigrationViewModel, IContainerInstance, IDisposable
{
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    public IObservable<Unit> ObserveCloseSignals => closeSignalSubject.AsObservable();
    public ICommand CloseCommand { get; }
    public ICommand LogInCommand { get; }

    private readonly Subject<Unit> closeSignalSubject = new();

    private readonly CompositeDisposable compositeDisposable = new();

    public UserMigrationViewModel(ICurrentTextsViewModel currentTextsViewModel, IDisplayOidcLogin displayOidcLogin)
    {
        CurrentTextsViewModel = currentTextsViewModel;

        // Registers the subject with the composite so that Dispose releases it; after that, no
        // further close signals can be raised.
        closeSignalSubject.DisposeLaterBy(compositeDisposable);

        CloseCommand = new SimpleCommand(() => closeSignalSubject.OnNextUnit());

        LogInCommand = new SimpleCommand(() =>
        {
            // The close signal goes out before the login display is shown, so subscribers dismiss
            // this dialog first.
            closeSignalSubject.OnNextUnit();
            displayOidcLogin.Show();
        });
    }

    public void Dispose() => compositeDisposable.Dispose();
}
