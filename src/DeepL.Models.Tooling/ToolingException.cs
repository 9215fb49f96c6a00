namespace DeepL.Models.Tooling;

// A translate or write request to the service failed.
public class ToolingException : Exception
{
    public ToolingException(string message) : base(message)
    {
    }
}
