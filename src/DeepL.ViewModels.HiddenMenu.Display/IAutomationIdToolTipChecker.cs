namespace DeepL.ViewModels.HiddenMenu.Display;

/// <summary>Shows the automation ids of the hovered elements of the main window (UI tests); works from its creation on.</summary>
public interface IAutomationIdToolTipChecker
{
}
