/*
 * Drives a closable dialog view together with its view model. It cancels every window close that
 * does not come through its own Close method and maps Escape to that Close. It shows the view
 * modally and afterwards runs an optional callback when the view model's result is
 * UpgradeSubscriptionClicked. The constructor subscribes to the view's events and sets itself as
 * the view model's ResultHandler, so the view model holds a reference back to this handler.
 */
using System;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.Views.Helper;

namespace DeepL.Views.B2B.BlockUsage;

public class DialogClosingHandler : IDialogClosingHandler
{
    private readonly IClosableView view;
    private readonly IClosableViewModel closableViewModel;

    private readonly ICurrentActiveWindow currentActiveWindow;
    /// <summary>
    /// Starts false, so OnClosing cancels closes such as the title-bar button. Only Close sets it
    /// to true, and nothing resets it afterwards.
    /// </summary>
    private bool isCloseAllowed;

    public DialogClosingHandler(
        IClosableView view,
        IClosableViewModel closableViewModel,
        ICurrentActiveWindow currentActiveWindow)
    {
        this.view = view;
        this.closableViewModel = closableViewModel;
        this.currentActiveWindow = currentActiveWindow;

        this.closableViewModel.ResultHandler = this;

        this.view.Closing += OnClosing;
        this.view.KeyDown += OnKeyDown;
    }
    
    public DialogResult Result => closableViewModel.Result;

    private void OnClosing(object b, CancelEventArgs e)
    {
        e.Cancel = !isCloseAllowed;
    }

    private void OnKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Escape)
        {
            Close();
        }
    }

    /// <summary>
    /// Blocks until the modal dialog closes. An InvalidOperationException from setting the owner or
    /// from ShowDialog is swallowed.
    /// </summary>
    public void Display(Action? actionForPositiveDialogResult = null)
    {
        try
        {
            view.SetOwner(currentActiveWindow);
            view.ShowDialog();
        }
        catch (InvalidOperationException)
        {
        }
        
        // After a swallowed exception, the result check and OnViewClosing still run.
        if (Result == DialogResult.UpgradeSubscriptionClicked && actionForPositiveDialogResult != null)
        {
            actionForPositiveDialogResult();
        }
        
        // Runs after the view has closed, and after any callback.
        closableViewModel.OnViewClosing();
    }

    public void Close()
    {
        isCloseAllowed = true;
        view.Close();
    }
}
