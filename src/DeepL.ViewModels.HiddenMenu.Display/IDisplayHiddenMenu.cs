/*
 * Lets callers open the hidden menu with one Show call.
 */
namespace DeepL.ViewModels.HiddenMenu.Display;

public interface IDisplayHiddenMenu
{
    void Show();
}
