/*
 * Implemented by FileSystem, which forwards to System.IO. Paths are used as given, so relative
 * ones resolve against the current directory.
 */
namespace DeepL.Utilities.FileSystem;

// File system access used by the program (replaceable in tests).
public interface IFileSystem
{
    bool IsFileExists(string path);
    bool IsDirectoryExists(string path);
    /// <summary>
    /// True if a file can be created there; any failure gives false rather than throwing.
    /// </summary>
    bool IsDirectoryWritable(string path);
    string ReadAllText(string path);
    Task<string> ReadAllTextAsync(string path, CancellationToken cancellationToken);
    void WriteAllText(string path, string contents);
    Task WriteAllTextAsync(string path, string contents, CancellationToken cancellationToken);
    void AppendAllText(string path, string contents);
    /// <summary>
    /// Parses the file into sections of key=value pairs.
    /// </summary>
    IIniFile ReadIniText(string path);
    void CreateDirectory(string path);
    void DeleteDirectory(string path, bool doRecursive);
    void DeleteDirectoryContents(string path, bool recursive);
    void DeleteFile(string path);
    /// <summary>
    /// Returns false instead of throwing when the file cannot be deleted.
    /// </summary>
    bool TryDeleteFile(string path);
    /// <summary>
    /// Overwrites an existing destination.
    /// </summary>
    void CopyFile(string sourcePath, string destinationPath);
    void RenameFile(string sourcePath, string destinationPath, bool overwrite);
    void CreateZipFile(string zipFilename, IEnumerable<string> filenames);
    string GetFilename(string path);
    long GetFileSizeBytes(string path);
    DateTimeOffset GetLastModifiedTimestamp(string path);
}
