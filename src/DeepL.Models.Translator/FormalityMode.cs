/*
 * Requested tone of a translation; Automatic is the zero default.
 */
namespace DeepL.Models.Translator;

public enum FormalityMode
{
    Automatic,
    Formal,
    Informal
}
