/*
 * Adds a diagnostic menu entry whose action is the onboarding wizard display service's Show
 * method, captured as a delegate at construction.
 */
using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.ViewModels.HiddenMenu.General;

public class ShowOnboardingWizardDialogAction : IShowDialogAction
{
    public ShowOnboardingWizardDialogAction(IDisplayOnboardingWizard displayOnboardingWizard)
    {
        Action = displayOnboardingWizard.Show;
    }

    public string Caption { get; } = "Interactive onboarding wizard";

    public Action Action { get; }
}
