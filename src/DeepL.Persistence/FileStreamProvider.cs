/*
 * Opens one fixed file path: reading shares it with other readers and fails if it is missing,
 * while writing creates missing folders, truncates any existing file and excludes other access
 * until disposed.
 */
namespace DeepL.Persistence;

internal sealed class FileStreamProvider : IStreamProvider
{
    private readonly string filePath;

    public FileStreamProvider(string filePath)
    {
        this.filePath = filePath;
    }

    public bool Exists => File.Exists(filePath);

    public Stream OpenRead() => new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);

    public Stream OpenWrite()
    {
        var directory = Path.GetDirectoryName(filePath);
        if (!string.IsNullOrEmpty(directory))
        {
            Directory.CreateDirectory(directory);
        }

        return new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
    }
}
