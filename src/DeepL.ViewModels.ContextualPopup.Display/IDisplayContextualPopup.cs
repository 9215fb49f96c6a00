/*
 * Defines one entry point that shows a contextual popup for a request.
 */
namespace DeepL.ViewModels.ContextualPopup.Display;

public interface IDisplayContextualPopup
{
    void Show(ContextualPopupRequest request);
}
