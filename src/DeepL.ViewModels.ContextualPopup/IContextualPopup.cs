/*
 * Defines a popup contract: an enabled flag and showing a request.
 */
using DeepL.ViewModels.ContextualPopup.Display;

namespace DeepL.ViewModels.ContextualPopup;

public interface IContextualPopup
{
    public bool IsEnabled { get; }

    public void Show(ContextualPopupRequest request);
}
