/*
 * A message with no data; InterProcessCallMessage returns it when the removal CLI flag is present.
 */
using DeepL.Models.Messages;

namespace DeepL.ViewModels.Messages;

public class CloseApp : Message;
