/*
 * The assistant window's constructor wires it to its view model. Bindings use a context built from
 * the view model, subscriptions end when the window closes, and hover events show or hide the
 * deactivate button.
 */
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Assistant;
using DeepL.Views.Helper;

namespace DeepL.Views.Assistant;

public partial class AssistantView : Window
{
    private readonly IAssistantViewModel assistantViewModel;


    public AssistantView(
        IAssistantViewModel assistantViewModel,
        IHaveMainScheduler haveMainScheduler,
        Func<IAssistantViewModel, IAssistantViewContext> contextFactory)
    {
        this.assistantViewModel = assistantViewModel;
        DataContext = contextFactory(assistantViewModel);

        InitializeComponent();

        // After the first render the window's size is known, so it is shifted onto the virtual
        // screen once, and Take(1) ends the subscription.
        Observable.FromEventPattern<EventArgs>(this, nameof(ContentRendered))
            .Take(1)
            .Subscribe(_ => this.ShiftWindowOntoVirtualScreen())
            .DisposeLaterByWindowClose(this);

        // ObserveOn runs Close on the main scheduler, whatever thread emits the signal.
        assistantViewModel.ObserveCloseSignals
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => Close())
            .DisposeLaterByWindowClose(this);

        this.SubscribeOnWindowClose(_ => DataContext = null);
    }


    private void DeepLIconButton_OnMouseEnter(object sender, MouseEventArgs e)
    {
        assistantViewModel.ShowDeactivateButton();
    }

    private void AssistantView_OnMouseLeave(object sender, MouseEventArgs e)
    {
        assistantViewModel.HideDeactivateButton();
    }
}
