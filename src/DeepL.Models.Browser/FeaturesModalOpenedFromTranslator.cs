/*
 * Lists the places from which a features modal can be opened.
 */
namespace DeepL.Models.Browser;

public enum FeaturesModalOpenedFromTranslator
{
    Unspecified,
    BurgerMenu,
    Toolbar,
    Onboarding,
    Nudge,
    WriteToolbar
}
