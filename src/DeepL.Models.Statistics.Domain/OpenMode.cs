namespace DeepL.Models.Statistics.Domain;

/// <summary>
/// Values are positional, and Shortcut, as 0, is the default. The undocumented members after
/// DocumentShortcut continue the numbering, so adding a member anywhere but the end shifts their
/// values.
/// </summary>
public enum OpenMode
{
    /// <summary>
    /// A text was selected in the application, and the shortcut was used to translate it.
    /// </summary>
    Shortcut,

    /// <summary>
    /// The application was opened using the tray icon button.
    /// </summary>
    TrayIcon,

    /// <summary>
    /// The application was opened with a document (text files, PDF, etc.).
    /// </summary>
    Document,

    /// <summary>
    /// The shortcut was used, but no text was selected.
    /// </summary>
    EmptyShortcut,

    /// <summary>
    /// The shortcut popup (mini DeepL) was opened and confirmed using Enter.
    /// </summary>
    MiniDeepL,

    /// <summary>
    /// The shortcut popup (mini DeepL) was opened, but could not be confirmed due to too much text.
    /// </summary>
    TooLongForMiniDeepL,

    /// <summary>
    /// The application was opened via the Assistant.
    /// </summary>
    Assistant,

    /// <summary>
    /// A file was selected in the application, and the shortcut was used to open it in the Document Translator.
    /// </summary>
    DocumentShortcut,
    AssistantShortcut, ContextMenu_Classic_empty, DocumentTranslateWithShortcut,
    IndependentMiniDeepLOnShortcutForProUser, MainWindow, MiniDeepLProFallback, MiniDeepL_Shortcut_Classic,
    MiniDeepL_Shortcut_Classic_tooLongInputForPro, OpenedByDocument, Shortcut_Classic,
}
