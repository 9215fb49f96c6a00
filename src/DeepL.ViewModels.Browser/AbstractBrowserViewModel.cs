/*
 * Base view model for a page shown in an embedded browser. It exposes the browser status,
 * user-change signals and reload signals as observables, plus commands to restart the app, reload,
 * or open the restricted-territories site. The constructor moves user-change notifications onto
 * the main scheduler and turns changes of the current texts into reload signals. Every subject and
 * subscription is added to one composite disposable, so Dispose removes them together before the
 * subclass's OnDispose runs. Subclasses supply the Url, the view kind and their own cleanup.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;


namespace DeepL.ViewModels.Browser
{
    public abstract class AbstractBrowserViewModel : ViewModelBase, IBrowserViewModel
    {
        /// <summary>
        /// A BehaviorSubject holds the latest status, so a new subscriber to ObserveBrowserStatus
        /// gets the current value at once. The initial value is Unspecified.
        /// </summary>
        private readonly BehaviorSubject<BrowserStatus> browserStatusSubject = new BehaviorSubject<BrowserStatus>(Browser.BrowserStatus.Unspecified);
        private readonly Subject<Unit> userChangesSubject = new Subject<Unit>();
        private readonly Subject<Unit> reloadSignalSubject = new Subject<Unit>();
        private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
        private string loadErrorMessage = string.Empty;

        public abstract string Url { get; }

        public abstract ViewOpenedKind CurrentViewOpenedKind { get; }

        protected abstract void OnDispose();

        public ICurrentTextsViewModel CurrentTextsViewModel { get; }

        public BrowserStatus BrowserStatus
        {
            get => browserStatusSubject.Value;
            set
            {
                // A set after Dispose is ignored, because OnNext on a disposed Rx subject throws
                // ObjectDisposedException.
                if (!browserStatusSubject.IsDisposed)
                {
                    // Setting the value it already has does nothing, so neither observers nor
                    // property-changed listeners see a repeat.
                    if (!browserStatusSubject.Value.Equals(value))
                    {
                        browserStatusSubject.OnNext(value);
                        RaisePropertyChanged(nameof(BrowserStatus));
                    }
                }
            }
        }

        public IObservable<BrowserStatus> ObserveBrowserStatus => browserStatusSubject.AsObservable();

        public IObservable<Unit> ObserveUserChanges => userChangesSubject.AsObservable();

        public IObservable<Unit> ObserveReloadSignals => reloadSignalSubject.AsObservable();

        public ICommand RestartCommand { get; }

        public ICommand ReloadCommand { get; }

        public ICommand LearnWhyCommand { get; }

        public string LoadErrorMessage
        {
            get => loadErrorMessage;
            set => SetAndRaisePropertyChanged(ref loadErrorMessage, value);
        }

        protected AbstractBrowserViewModel(ICurrentUser currentUser, IHaveMainScheduler haveMainScheduler, ICurrentTextsViewModel currentTextsViewModel, IRestart restart, IDisplayExternalSites displayExternalSites)
        {
            CurrentTextsViewModel = currentTextsViewModel;

            browserStatusSubject.DisposeLaterBy(compositeDisposable);
            userChangesSubject.DisposeLaterBy(compositeDisposable);
            reloadSignalSubject.DisposeLaterBy(compositeDisposable);

            ReloadCommand = new SimpleCommand(TriggerReload);
            RestartCommand = new SimpleCommand(() => { restart.Restart(RestartAdminMode.NotAdmin); });
            // CurrentViewOpenedKind is read when the command runs, so the subclass's value at that
            // moment is passed on.
            LearnWhyCommand = new SimpleCommand(() => { displayExternalSites.ShowRestrictedTerritoriesSite(CurrentViewOpenedKind); });

            currentUser.ObserveUserChanges
                       .ObserveOn(haveMainScheduler.MainScheduler)
                       .Subscribe(_ =>
                       {
                           // The callback is scheduled on the main scheduler, so it can run after
                           // Dispose has already disposed the subject.
                           if (!userChangesSubject.IsDisposed)
                           {
                               userChangesSubject.OnNextUnit();
                           }
                       })
                       .DisposeLaterBy(compositeDisposable);

            // Each text change that passes ThrottleFirst's 500 ms window reloads twice: once at
            // once, and again 1500 ms later. For example, a change passing at t=0 reloads at 0 ms
            // and at 1500 ms.
            currentTextsViewModel.ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
                                 .ObserveOn(haveMainScheduler.MainScheduler)
                                 .ThrottleFirst(TimeSpan.FromMilliseconds(500))
                                 .Do(_ => TriggerReload())
                                 .Delay(TimeSpan.FromMilliseconds(1500))
                                 .Subscribe(_ => TriggerReload())
                                 .DisposeLaterBy(compositeDisposable);
        }

        private void TriggerReload()
        {
            reloadSignalSubject.OnNextUnit();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            // Subscriptions and subjects are disposed before OnDispose, so no further signal
            // reaches subclass state while it is being cleaned up.
            compositeDisposable.Dispose();

            OnDispose();
        }
    }
}
