/*
 * Single entry point that checks route configurations and shows a dialog.
 */
namespace DeepL.ViewModels.HiddenMenu;

public interface IRouteConfigurationErrorChecker
{
    void CheckRouteConfigurationsAndShowDialog();
}
