/*
 * File paths to translate, plus whether to show the main window, which defaults to true.
 */
using DeepL.Models.Messages;

namespace DeepL.ViewModels.Messages;

public sealed class TranslateFile(string[] filepaths, bool showMainWindow = true) : Message
{
    public string[] Filepaths { get; } = filepaths;

    public bool ShowMainWindow { get; } = showMainWindow;
}
