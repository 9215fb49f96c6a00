namespace DeepL.Models.Tooling;

// The service answered 403 or 429.
public sealed class TooManyRequestsException(string responseContent) : ToolingException(responseContent);
