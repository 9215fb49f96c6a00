/*
 * Shows the onboarding wizard as a modal dialog, building a fresh displayer for each showing and
 * ignoring requests while one is already open.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.Views.OnboardingWizard;

internal sealed class DisplayOnboardingWizard : IDisplayOnboardingWizard, IContainerInstance
{
    public bool IsShowing { get; private set; }
    private readonly Func<OnboardingWizardDisplayer> onboardingWizardDisplayerFactory;

    public DisplayOnboardingWizard(Func<OnboardingWizardDisplayer> onboardingWizardDisplayerFactory)
    {
        this.onboardingWizardDisplayerFactory = onboardingWizardDisplayerFactory;
    }

    public void Show()
    {
        // A call made while the dialog is open, such as one from the dispatcher loop that
        // ShowDialog runs, returns at once.
        if (IsShowing)
        {
            return;
        }

        try
        {
            IsShowing = true;

            onboardingWizardDisplayerFactory().ShowDialog();
        }
        finally
        {
            // The flag is reset in finally, so a failed build or dialog still allows a later Show.
            IsShowing = false;
        }
    }
}
