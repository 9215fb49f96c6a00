/*
 * A message with no data; its type alone asks for a file to translate.
 */
using DeepL.Models.Messages;

namespace DeepL.ViewModels.Messages;

public sealed class ChooseFileToTranslate : Message;
