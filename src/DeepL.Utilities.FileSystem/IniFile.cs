/*
 * Builds a map of sections, each a map of keys to values, with section names and keys compared
 * case-insensitively. A repeated header continues the same section. A repeated key keeps its last
 * value.
 */
using DeepL.Utilities.DI;

namespace DeepL.Utilities.FileSystem;

// Parses ini lines: "[section]" starts a section, "key=value" sets a value in it; ';' and '#' start comments.
internal sealed class IniFile : IIniFile, ITransient
{
    private readonly Dictionary<string, Dictionary<string, string>> sections = new(StringComparer.OrdinalIgnoreCase);

    public IEnumerable<string> Sections => sections.Keys;

    public IniFile(string[] lines)
    {
        Dictionary<string, string>? currentSection = null;
        foreach (var rawLine in lines)
        {
            var line = rawLine.Trim();
            if (line.Length == 0 || line.StartsWith(';') || line.StartsWith('#'))
            {
                continue;
            }

            if (line.StartsWith('[') && line.EndsWith(']'))
            {
                var name = line[1..^1].Trim();
                if (!sections.TryGetValue(name, out currentSection))
                {
                    currentSection = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    sections[name] = currentSection;
                }
                continue;
            }

            var separator = line.IndexOf('=');
            // Lines before the first section are skipped, as are lines with no '=' and lines that
            // start with '='.
            if (currentSection is not null && separator > 0)
            {
                // Only the first '=' splits, so "a = b=c" gives key "a" and value "b=c", both
                // trimmed.
                currentSection[line[..separator].Trim()] = line[(separator + 1)..].Trim();
            }
        }
    }

    public string? GetValue(string section, string key) =>
        sections.TryGetValue(section, out var values) && values.TryGetValue(key, out var value) ? value : null;
}
