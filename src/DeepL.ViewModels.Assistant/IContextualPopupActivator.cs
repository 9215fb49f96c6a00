/*
 * Contract for serving a shortcut request; the page defaults to QuickTranslate and the write style
 * to its default, so callers may pass only the info.
 */
using DeepL.Models.ContextualPopup;
using DeepL.Models.Write;
using DeepL.ViewModels.Assistant.Display;

namespace DeepL.ViewModels.Assistant;

#nullable enable
internal interface IContextualPopupActivator
{
    Task ActivateContextualPopupAsync(DisplayAssistantInfo info, ContextualPopupPageIdentifier preferredPage = ContextualPopupPageIdentifier.QuickTranslate, WriteStyle writeStyle = default);
}
