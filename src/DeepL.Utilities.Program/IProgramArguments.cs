/*
 * Turns the raw command-line array into typed launch settings. The constructor stores Args, then
 * runs each private parser once and caches the result. The plain switches (uninstall, exit,
 * minimized, maximized) are instead recomputed on every read by an exact-match search of Args.
 * Value options are 'flag=value' tokens found by prefix, and a missing or malformed value falls
 * back to an empty string, zero, null or a skipped entry.
 */
namespace DeepL.Utilities.Program;


public interface IProgramArguments
{
    string[] Args { get; }

    string InstallationSource { get; }

    bool IsUninstall { get; }

    bool IsExitImmediately { get; }

    string FileName { get; }

    bool IsFileNameValid { get; }

    bool IsMinimized { get; }

    bool IsMaximized { get; }

    bool IsAutoStart { get; }

    bool IsUiTest { get; }

    int UiTestId { get; }

    int? LogFileCountMax { get; }

    IDictionary<string, string> AppConfiguration { get; }

    /// <summary>
    /// The redirected stdin message passed from a browser native messaging host launch.
    /// </summary>
    string NmHostMessage { get; }

    /// <summary>
    /// True only when the message has non-whitespace text, so an empty message file counts as no
    /// message.
    /// </summary>
    public bool HasNmHostMessage => !string.IsNullOrWhiteSpace(NmHostMessage);
}

public class ProgramArguments : IProgramArguments
{
    public string[] Args { get; }

    public string InstallationSource { get; }

    public bool IsUninstall => Args.Contains(CliFlags.OnRemovalCliFlag);

    public bool IsExitImmediately => Args.Contains(CliFlags.ExitCliFlag);

    public string FileName { get; }

    public bool IsFileNameValid { get; }

    public bool IsMinimized => Args.Contains(CliFlags.MinimizedCliFlag);

    public bool IsMaximized => Args.Contains(CliFlags.MaximizedCliFlag);

    /// <summary>
    /// Auto-start is inferred from the minimized switch alone, so a manual --minimized launch also
    /// reads as auto-start.
    /// </summary>
    public bool IsAutoStart => IsMinimized;

    public bool IsUiTest => UiTestId > 0;

    public int UiTestId { get; }

    public int? LogFileCountMax { get; }

    public IDictionary<string, string> AppConfiguration { get; }

    public string NmHostMessage { get; }

    /// <summary>
    /// Args must be set before the parsers run, because each one reads it. Building the object also
    /// consumes and deletes the native-messaging temp file.
    /// </summary>
    public ProgramArguments(string[] args)
    {
        Args = args;
        InstallationSource = TryDetermineInstallationSource();
        (FileName, IsFileNameValid) = TryDetermineFileName();
        UiTestId = TryDetermineUiTestId();
        AppConfiguration = TryBuildAppConfiguration();
        LogFileCountMax = TryDetermineLogFileCountMax();
        NmHostMessage = TryDetermineNmHostMessageFromArgs();
    }

    /// <summary>
    /// '--config: Theme = dark' becomes '--config:Theme=dark' once spaces are stripped. The text
    /// after the first ':' is 'Theme=dark', which is split at the first '=' into key 'Theme' and
    /// value 'dark'. A token with no ':', an empty key or an empty value is skipped, and a repeated
    /// key keeps its last value.
    /// </summary>
    private IDictionary<string, string> TryBuildAppConfiguration()
    {
        var configValues = Args
            .Select(arg => arg.Trim().Replace(" ", ""))
            .Where(arg => arg.StartsWith(CliFlags.AppConfigCliFlag))
            .ToList();

        var appConfig = new Dictionary<string, string>();

        foreach (string config in configValues)
        {
            var keyValueStart = config.IndexOf(CliFlags.AppConfigCliSeparator, StringComparison.Ordinal);

            if (keyValueStart < 1)
            {
                continue;
            }

            var keyValue = config[(keyValueStart + 1)..];
            var keyValueSeparator = keyValue.IndexOf('=', StringComparison.Ordinal);

            if (keyValueSeparator < 1)
            {
                continue;
            }

            var key   = keyValue[..keyValueSeparator];
            var value = keyValue[(keyValueSeparator + 1)..];

            if (string.IsNullOrWhiteSpace(key) || string.IsNullOrWhiteSpace(value))
            {
                continue;
            }

            appConfig[key] = value;
        }

        return appConfig;
    }

    /// <summary>
    /// Expects '--uitest=&lt;n&gt;', matched case-sensitively; only the first matching token is
    /// read. If there is no '=' or the value does not parse, the exception is caught and 0 is
    /// returned.
    /// </summary>
    private int TryDetermineUiTestId()
    {
        string? uiTestArg = Args.FirstOrDefault(arg => arg.StartsWith(CliFlags.UiTestCliFlag));

        if (uiTestArg is not null)
        {
            try
            {
                return int.Parse(uiTestArg.Split("=")[1].Trim());
            }
            catch (Exception)
            {
                /* Noop */
            }
        }

        return 0;
    }

    /// <summary>
    /// Args[0] is taken as a path whether or not it is a flag. It is valid only if both the file
    /// and its directory part exist, so a bare 'doc.txt' (empty directory part) is invalid. Path
    /// errors also count as invalid.
    /// </summary>
    private (string fileName, bool isValid) TryDetermineFileName()
    {
        var firstArg = Args.Length > 0 ? Args[0] : string.Empty;
        bool isValid;
        try
        {
            var dirName = !string.IsNullOrWhiteSpace(firstArg) ? Path.GetDirectoryName(firstArg) ?? string.Empty : string.Empty;
            isValid = File.Exists(firstArg) && Directory.Exists(dirName);
        }
        catch
        {
            isValid = false;
        }
        return (fileName: firstArg, isValid);
    }

    /// <summary>
    /// Each token is lowercased before matching, so '--Installed-From = Store' yields 'store'. A
    /// matching token without '=' throws inside the query and yields an empty string.
    /// </summary>
    private string TryDetermineInstallationSource()
    {
        try
        {
            return Args.Select(arg => arg.Trim().Replace(" ", "").ToLowerInvariant())
                .Where(arg => arg.StartsWith(CliFlags.InstallationSourceCliFlag))
                .Select(arg => arg.Split('=')[1].Trim().ToLowerInvariant()).FirstOrDefault() ?? string.Empty;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// '--log-file-count=5' yields 5. An absent flag, a non-number, 0 or a negative value yields
    /// null.
    /// </summary>
    private int? TryDetermineLogFileCountMax()
    {
        try
        {
            return int.TryParse(Args.Select(arg => arg.Trim().Replace(" ", "").ToLowerInvariant())
                .Where(arg => arg.StartsWith(CliFlags.LogFileCoundMaxCliFlag))
                .Select(arg => arg.Split('=')[1].Trim().ToLowerInvariant()).FirstOrDefault(), out int res) switch
            {
                true when res > 0 => res,
                _ => null
            };
        }
        catch (Exception)
        {
            return null;
        }
    }

    private string TryDetermineNmHostMessageFromArgs()
    {
        try
        {
            // The split limit of 2 keeps everything after the first '=' intact, and the value is
            // neither trimmed nor lowercased.
            var fileNameArgument = Args
                .Where(arg => arg.StartsWith(CliFlags.BrExtMessageCliFlag))
                .Select(arg => arg.Split('=', 2)[1])
                .FirstOrDefault() ?? string.Empty;

            if (string.IsNullOrWhiteSpace(fileNameArgument))
            {
                return string.Empty;
            }

            // The trailing separator makes the prefix test below require a directory boundary.
            // Without it, a sibling folder whose name only starts with the temp folder's name
            // would pass.
            var tempPath = Path.GetFullPath(Path.GetTempPath());
            if (!Path.EndsInDirectorySeparator(tempPath))
            {
                tempPath += Path.DirectorySeparatorChar;
            }

            // GetFullPath resolves '..' segments, and a rooted argument replaces tempPath in
            // Combine. Either way, a target outside the temp folder then fails StartsWith.
            var fullPath = Path.GetFullPath(Path.Combine(tempPath, fileNameArgument));
            if (!fullPath.StartsWith(tempPath, StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }

            if (!File.Exists(fullPath))
            {
                return string.Empty;
            }

            // The file is deleted after reading so the message is consumed once. A failed delete
            // still returns the text.
            var message = File.ReadAllText(fullPath);
            try
            {
                File.Delete(fullPath);
            }
            catch
            {
                /* best effort cleanup */
            }

            return message;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }
}
