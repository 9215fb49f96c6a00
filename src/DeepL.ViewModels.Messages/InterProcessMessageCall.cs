/*
 * Turns the arguments passed between process instances into a single app message. ToMessage tests
 * cases in a fixed order and returns the first match: an OIDC redirect gives a scheme message,
 * then an existing file gives TranslateFile, then the removal flag gives CloseApp, then a message
 * file in the temp folder gives an NmHostMessage with its text, and anything else gives
 * ShowWindow.
 */
using DeepL.Models.Messages;
using DeepL.Utilities.Constants;
using DeepL.Utilities.Program;

namespace DeepL.ViewModels.Messages;

public class InterProcessCallMessage(string[] arguments) : Message
{
    public string[] Arguments { get; } = arguments;

    public Message ToMessage()
    {
        // A redirect beats every other case. The whole argument list is joined with single spaces
        // into one raw string.
        if (Arguments.Length > 0 && Arguments[0].StartsWith((AppConstants.OidcRedirectUrl)))
        {
            return new DeepLSchemeMessage(string.Join(" ", Arguments));
        }

        var firstArg = Arguments.Length > 0 ? Arguments[0] : string.Empty;

        var isValidFilePath = false;
        // Path calls can throw on malformed input. Any exception leaves the argument treated as
        // not a file.
        try
        {
            var dirPath = !string.IsNullOrWhiteSpace(firstArg)
                ? Path.GetDirectoryName(firstArg) ?? string.Empty
                : string.Empty;
            isValidFilePath = File.Exists(firstArg) && Directory.Exists(dirPath);
        }
        catch
        {
            // ignored
        }

        if (isValidFilePath)
        {
            return new TranslateFile([firstArg]);
        }

        if (Arguments.Any(cli => cli == CliFlags.OnRemovalCliFlag))
        {
            return new CloseApp();
        }

        var nmMessage = TryDetermineNmHostMessageFromArgs();
        if (!string.IsNullOrWhiteSpace(nmMessage))
        {
            return new Models.Messages.NmHostMessage(nmMessage);
        }

        return new ShowWindow();
    }

    private string TryDetermineNmHostMessageFromArgs()
    {
        try
        {
            // Takes the text after the first '=' in the first flagged argument. A flagged argument
            // with no '=' makes the index throw, and the outer catch then returns empty.
            var messageFileName = Arguments
                .Where((arg) => arg.StartsWith(CliFlags.BrExtMessageCliFlag))
                .Select((arg) => arg.Split('=', 2)[1])
                .FirstOrDefault() ?? string.Empty;

            if (string.IsNullOrWhiteSpace(messageFileName)) return string.Empty;

            var tempPath = Path.GetFullPath(Path.GetTempPath());
            var tempBase = Path.EndsInDirectorySeparator(tempPath)
                ? tempPath
                : tempPath + Path.DirectorySeparatorChar;
            // Example: with the temp base /tmp/, a name of ../x resolves to /x and fails the
            // prefix check below. The trailing separator stops /tmpx from matching /tmp.
            var messagePath = Path.GetFullPath(Path.Combine(tempBase, messageFileName));
            var comparison = OperatingSystem.IsWindows() || OperatingSystem.IsMacOS()
                ? StringComparison.OrdinalIgnoreCase
                : StringComparison.Ordinal;
            if (!messagePath.StartsWith(tempBase, comparison)) return string.Empty;
            if (!File.Exists(messagePath)) return string.Empty;

            var messageContent = File.ReadAllText(messagePath);
            try
            {
                // If the delete fails, the error is ignored and the content is still returned.
                File.Delete(messagePath);
            }
            catch
            {
                // ignored
            }

            return messageContent;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }
}
