using Newtonsoft.Json;

namespace DeepL.Utilities;

// A program identified by its process name (the unit of the app blacklist), read from a running process,
// with the features the blacklist entry applies to (shortcuts, assistant).
public sealed class ProcessInfo
{
    public string? ProcessName { get; }
    public string? DisplayName { get; }
    public string? FileName { get; }
    public bool AppliesToShortcuts { get; }
    public bool AppliesToAssistant { get; }

    // The process was running and could be read when this info was made.
    [JsonIgnore]
    public bool IsCurrentProcess { get; }

    public ProcessInfo(int processId) : this(processId, true, true)
    {
    }

    // isBackup: the entry applies to the translate/write shortcuts; isAssistant: it applies to the assistant.
    public ProcessInfo(int processId, bool isBackup, bool isAssistant)
    {
        AppliesToShortcuts = isBackup;
        AppliesToAssistant = isAssistant;
        try
        {
            using var process = System.Diagnostics.Process.GetProcessById(processId);
            ProcessName = process.ProcessName;
            IsCurrentProcess = true;
            FileName = TryRead(() => process.MainModule?.FileName);
            var description = FileName is null ? null : TryRead(() => FileVersionInfo.GetVersionInfo(FileName).FileDescription);
            DisplayName = string.IsNullOrWhiteSpace(description) ? ProcessName : description;
        }
        catch (Exception)
        {
            // The process has exited or cannot be opened.
        }
    }

    // A stored blacklist entry.
    [JsonConstructor]
    public ProcessInfo(string? processName, string? displayName, string? fileName, bool appliesToShortcuts, bool appliesToAssistant)
    {
        ProcessName = processName;
        DisplayName = displayName;
        FileName = fileName;
        AppliesToShortcuts = appliesToShortcuts;
        AppliesToAssistant = appliesToAssistant;
    }

    public override bool Equals(object? obj) =>
        obj is ProcessInfo other && string.Equals(ProcessName, other.ProcessName, StringComparison.OrdinalIgnoreCase);

    public override int GetHashCode() => ProcessName is null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(ProcessName);

    private static string? TryRead(Func<string?> read)
    {
        try
        {
            return read();
        }
        catch (Exception)
        {
            return null;
        }
    }
}
