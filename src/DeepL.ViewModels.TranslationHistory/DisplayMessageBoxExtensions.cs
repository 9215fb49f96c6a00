using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.ViewModels.TranslationHistory;

// Revision skew: TranslationHistoryViewModel names the message box arguments captionText/messageText, which
// IDisplayMessageBox.ShowDialog calls title/message (another caller names them caption/text).
internal static class DisplayMessageBoxExtensions
{
    public static MessageBoxAnswer ShowDialog(this IDisplayMessageBox displayMessageBox, string captionText,
        string messageText, IReadOnlyList<MessageBoxButtonInfo> buttons) =>
        displayMessageBox.ShowDialog(captionText, messageText, buttons);
}
