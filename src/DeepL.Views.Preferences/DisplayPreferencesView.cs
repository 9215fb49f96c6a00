/*
 * Opens the preferences window on the main scheduler, with at most one display at a time. A Show
 * call while a dialog is open only navigates that dialog to the requested page. Once the modal
 * dialog returns, currentDisplay is reset, so the next Show builds a new display from the factory.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Preferences.Display;
using System;

namespace DeepL.Views.Preferences;

internal sealed class DisplayPreferencesView : IDisplayPreferencesView, IContainerInstance
{
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly Func<ShowPreferencePage?, PreferencesViewDisplay> displayFactory;

    private PreferencesViewDisplay currentDisplay;

    public DisplayPreferencesView(IHaveMainScheduler haveMainScheduler, Func<ShowPreferencePage?, PreferencesViewDisplay> displayFactory)
    {
        this.haveMainScheduler = haveMainScheduler;
        this.displayFactory = displayFactory;
    }

    public void Show(ShowPreferencePage? showPreferencePage)
    {
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            if (currentDisplay is not null)
            {
                currentDisplay?.NavigateTo(showPreferencePage);
                return;
            }

            try
            {
                currentDisplay = displayFactory(showPreferencePage);
                // ShowDialog is modal, so it returns only after the window closes; Show calls made
                // meanwhile take the NavigateTo branch above.
                currentDisplay.ShowDialog();
            }
            finally
            {
                // Runs even if the factory or ShowDialog throws, so a failed open does not leave a
                // stale display that blocks later opens.
                currentDisplay = null;
            }
        });
    }
}
