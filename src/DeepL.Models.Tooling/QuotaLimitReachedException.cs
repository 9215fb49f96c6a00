namespace DeepL.Models.Tooling;

// The service answered 456: the account's quota is used up.
public sealed class QuotaLimitReachedException(string responseContent) : ToolingException(responseContent);
