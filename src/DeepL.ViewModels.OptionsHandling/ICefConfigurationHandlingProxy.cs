/*
 * Reads and writes the stored version of the last started CEF runtime.
 */
namespace DeepL.ViewModels.OptionsHandling;

public interface ICefConfigurationHandlingProxy
{
    string? LastStartedCefVersion { get; set; }
}
