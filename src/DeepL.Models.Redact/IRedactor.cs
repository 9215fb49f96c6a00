/*
 * Contract for replacing sensitive values in text with a placeholder.
 */
namespace DeepL.Models.Redact;

public interface IRedactor
{
    string Redact(string text, params string[] textsToRedact);
}
