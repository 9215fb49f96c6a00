/*
 * The wizard's window. It fills its placeholder with the content of whichever visible page matches
 * the view model's current page identifier. On first load it starts listening for the view model's
 * close signal, then calls Show. On unload it calls Close on the view model and disposes the
 * page-change subscription. The first Escape press closes the window, and a left-button drag moves
 * it.
 */
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.OnboardingWizard.Display;
using DeepL.Views.OnboardingWizard.Display;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using DeepL.Utilities.Extensions;

namespace DeepL.Views.OnboardingWizard;

public partial class OnboardingWizardWindow
{
    private readonly IEnumerable<IOnboardingWizardPage> pages;
    private readonly IOnboardingWizardViewModel onboardingWizardViewModel;

    public OnboardingWizardWindow(
        IOnboardingWizardPagesProvider onboardingWizardPagesProvider,
        IOnboardingWizardViewModel onboardingWizardViewModel,
        IHaveMainScheduler haveMainScheduler)
    {
        this.onboardingWizardViewModel = onboardingWizardViewModel;
        pages = onboardingWizardPagesProvider.GetAllVisiblePages();
        InitializeComponent();
        // The pack URI loads the icon from the DeepL assembly's embedded resources.
        Icon = new BitmapImage(new Uri("pack://application:,,,/DeepL;component/Icons/deepl.ico"));
        DataContext = onboardingWizardViewModel;

        var compositeDisposable = new CompositeDisposable();

        Observable.FromEventPattern<RoutedEventArgs>(this, "Loaded")
            .Take(1)
            .Subscribe(_ =>
            {
                // This subscription is made before Show is called, so a close signalled by Show or
                // later reaches the window. Only the first signal is used.
                onboardingWizardViewModel.ObserveCloseSignals
                    .ObserveOn(haveMainScheduler.MainScheduler)
                    .Take(1)
                    .Subscribe(_ => Close());

                onboardingWizardViewModel.Show();
            });
        Observable.FromEventPattern<RoutedEventArgs>(this, "Unloaded")
            .Take(1)
            .Subscribe(_ =>
            {
                onboardingWizardViewModel.Close();
                compositeDisposable.Dispose();
            });
        Observable.FromEventPattern<KeyEventArgs>(this, "KeyDown")
            .Where(e => e.EventArgs.Key == Key.Escape)
            .Take(1)
            .Subscribe(_ => Close());

        // Prepend fires one update before any change, so the initial page is displayed straight
        // away.
        onboardingWizardViewModel.ObserveProperty(nameof(IOnboardingWizardViewModel.CurrentPage))
            .Prepend(string.Empty)
            .Subscribe(_ => UpdatePageContent())
            .DisposeLaterBy(compositeDisposable);
    }

    private void UpdatePageContent()
    {
        // Pages are matched to the current page by identifier. If none matches, the placeholder is
        // emptied and no page's OnShow runs. OnShow runs every time a page becomes current.
        var currentPage = pages.FirstOrDefault(item => item.ViewModel.Identifier == onboardingWizardViewModel.CurrentPage.Identifier);
        WizardPageContentPlaceholder.Content = currentPage?.Content;
        currentPage?.ViewModel.OnShow();
    }

    private void OnboardingWizardWindow_OnMouseDown(object sender, MouseButtonEventArgs? e)
    {
        // DragMove is only called while the left button is pressed, since WPF throws otherwise.
        if (e is { ChangedButton: MouseButton.Left, ButtonState: MouseButtonState.Pressed })
        {
            DragMove();
        }
    }
}
