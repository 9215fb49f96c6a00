namespace DeepL.Utilities.FileSystem;

// The parsed content of an ini file: "[section]" headers and "key=value" lines.
public interface IIniFile
{
    IEnumerable<string> Sections { get; }
    string? GetValue(string section, string key);
}
