namespace DeepL.Models.Tooling;

// The service answered 451.
public sealed class ServiceUnavailableForLegalReasonException()
    : ToolingException("The service is unavailable for legal reasons.");
