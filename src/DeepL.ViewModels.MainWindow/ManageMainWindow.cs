/*
 * Turns calls for switching page, minimizing, hiding and displaying the main window into
 * observable request streams that the window side can subscribe to. Each request method pushes a
 * value into its own subject, and the public observables expose those subjects read-only. Dispose
 * disposes all four subjects together.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.MainWindow.Display;

namespace DeepL.ViewModels.MainWindow
{
    internal sealed class ManageMainWindow : IDisposable, IContainerInstance
                                           , IObserveMainWindowRequests, ISwitchMainWindowPage, IMinimizeMainWindow
                                           , IHideMainWindow, IDisplayMainWindow
    {
        /// <summary>
        /// A BehaviorSubject, so each new subscriber at once receives the last requested page, or
        /// Translator if no switch has been requested yet. The other three are plain subjects, so
        /// requests made before anyone subscribes are lost.
        /// </summary>
        private readonly BehaviorSubject<MainWindowPage> pageSwitchRequests = new(MainWindowPage.Translator);
        private readonly Subject<Unit> minimizeRequest = new();
        private readonly Subject<Unit> hideRequest = new();
        private readonly Subject<MainWindowPage> displayRequest = new();
        private readonly CompositeDisposable disposables = new();

        public ManageMainWindow()
        {
            pageSwitchRequests.DisposeLaterBy(disposables);
            minimizeRequest.DisposeLaterBy(disposables);
            hideRequest.DisposeLaterBy(disposables);
            displayRequest.DisposeLaterBy(disposables);
        }

        /// <summary>
        /// AsObservable wraps each subject so that subscribers cannot push requests themselves.
        /// </summary>
        public IObservable<MainWindowPage> ObserveMainWindowPageSwitchRequest => pageSwitchRequests.AsObservable();
        public IObservable<Unit> ObserveMinimizeMainWindowRequest => minimizeRequest.AsObservable();
        public IObservable<Unit> ObserveHideMainWindowRequest => hideRequest.AsObservable();
        public IObservable<MainWindowPage> ObserveDisplayMainWindowRequest => displayRequest.AsObservable();

        public void SwitchPage(MainWindowPage page)
        {
            pageSwitchRequests.OnNext(page);
        }

        public void Minimize()
        {
            minimizeRequest.OnNext(new Unit());
        }

        public void Hide()
        {
            hideRequest.OnNext(new Unit());
        }

        public void Dispose()
        {
            disposables.Dispose();
        }

        public void DisplayWindow(MainWindowPage page)
        {
            displayRequest.OnNext(page);
        }
    }
}
