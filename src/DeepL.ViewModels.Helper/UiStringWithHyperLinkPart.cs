/*
 * A styled text part shown as a hyperlink, with its own command, underline flag and automation id.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.Helper;

public sealed class UiStringWithHyperLinkPart : UiStringPart
{
    public UiStringWithHyperLinkPart(string text, string automationId)
        : base(text) =>
        AutomationId = automationId;

    public ICommand? HyperLinkCommand { get; init; }

    public bool Underline { get; init; }

    public string AutomationId { get; init; }
}
