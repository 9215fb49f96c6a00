/*
 * Immutable outcome of one script call: a message, a success flag and an optional result object.
 */
namespace DeepL.ViewModels.Browser
{
    public sealed class JavascriptResponse(string message, bool success, object? result)
    {
        public string Message { get; } = message;
        public bool Success { get; } = success;
        public object? Result { get; } = result;
    }
}
