/*
 * Keeps the window title in step with the admin status. The title is the `deepl` text, plus the
 * `windows_admin` text in square brackets when the status is Yes. StartWith sets the title at once
 * from the current status, and later changes update it on the main scheduler until Dispose.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Shell;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowTitleViewModel : ViewModelBase, IMainWindowTitleViewModel
{
    private readonly CompositeDisposable compositeDisposable = new();
    private string title = string.Empty;

    public string Title
    {
        get => title;
        private set => SetAndRaisePropertyChanged(ref title, value);
    }

    public MainWindowTitleViewModel(
        ICurrentTextsViewModel currentTextsViewModel, 
        ICurrentAdminStatus currentAdminStatus,
        IHaveMainScheduler haveMainScheduler)
    {
        currentAdminStatus.ObserveAdminStatusChanges
            .StartWith(currentAdminStatus.AdminStatus)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(status =>
            {
                // Any status other than Yes gives an empty suffix. Texts are read only at status
                // changes, so a text change alone does not refresh the title.
                string adminPostfix = status == AdminStatus.Yes ? " [" + currentTextsViewModel.CurrentTexts.windows_admin + "]" : string.Empty;
                Title = currentTextsViewModel.CurrentTexts.deepl + adminPostfix;
            })
            .DisposeLaterBy(compositeDisposable);
    }
    
    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
