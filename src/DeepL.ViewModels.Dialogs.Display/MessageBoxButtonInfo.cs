/*
 * Describes one message box button: its label, its style, its default and cancel flags, the answer
 * reported when it is chosen, and its automation id. Text and AutomationId start out empty rather
 * than null.
 */
namespace DeepL.ViewModels.Dialogs.Display;

public sealed class MessageBoxButtonInfo
{
    public MessageBoxButtonStyle Style { get; set; }
    public string Text { get; set; } = string.Empty;
    public bool IsCancel { get; set; }
    public bool IsDefault { get; set; }
    public MessageBoxAnswer AnswerWhenSelected { get; set; }
    public string AutomationId { get; set; } = string.Empty;
}
