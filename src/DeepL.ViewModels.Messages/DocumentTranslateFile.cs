/*
 * Wraps an array of file paths for document translation, stored exactly as passed.
 */
using DeepL.Models.Messages;

namespace DeepL.ViewModels.Messages;

public class DocumentTranslateFile : Message
{
    public string[] Filepaths { get; }
    public DocumentTranslateFile(string[] filepaths)=> Filepaths = filepaths;
}
