/*
 * Implements IFileSystem over System.IO, mostly by passing calls straight to File, Directory and
 * Path. Writing and appending first create any missing parent directories. ReadIniText hands the
 * file's lines to the injected factory, which builds the IIniFile. IsDirectoryWritable and
 * TryDeleteFile turn any exception into false instead of throwing.
 */
using System.IO.Compression;
using DeepL.Utilities.DI;

namespace DeepL.Utilities.FileSystem;

internal sealed class FileSystem : IFileSystem, IContainerInstance
{
    /// <summary>
    /// Turns an ini file's lines into an IIniFile; used by ReadIniText.
    /// </summary>
    private readonly Func<string[], IIniFile> iniFileFactory;

    public FileSystem(Func<string[], IIniFile> iniFileFactory)
    {
        this.iniFileFactory = iniFileFactory;
    }

    public bool IsFileExists(string path) => File.Exists(path);

    public bool IsDirectoryExists(string path) => Directory.Exists(path);

    // Writable if a file can be created in it.
    public bool IsDirectoryWritable(string path)
    {
        try
        {
            // The random name keeps the probe from colliding with an existing file.
            var probe = Path.Combine(path, Path.GetRandomFileName());
            // DeleteOnClose removes the probe when the stream is disposed, so the check leaves
            // nothing behind. Nothing is written, so a buffer of 1 is enough.
            using (File.Create(probe, 1, FileOptions.DeleteOnClose))
            {
            }
            return true;
        }
        catch (Exception)
        {
            // Any failure, such as a missing directory, denied access or a bad path, counts as not
            // writable.
            return false;
        }
    }

    public string ReadAllText(string path) => File.ReadAllText(path);

    public Task<string> ReadAllTextAsync(string path, CancellationToken cancellationToken) => File.ReadAllTextAsync(path, cancellationToken);

    public void WriteAllText(string path, string contents)
    {
        // Missing parent directories are created first, so writing into a new folder does not
        // throw.
        CreateParentDirectory(path);
        File.WriteAllText(path, contents);
    }

    public async Task WriteAllTextAsync(string path, string contents, CancellationToken cancellationToken)
    {
        CreateParentDirectory(path);
        await File.WriteAllTextAsync(path, contents, cancellationToken);
    }

    public void AppendAllText(string path, string contents)
    {
        CreateParentDirectory(path);
        File.AppendAllText(path, contents);
    }

    public IIniFile ReadIniText(string path) => iniFileFactory(File.ReadAllLines(path));

    public void CreateDirectory(string path) => Directory.CreateDirectory(path);

    // Deletes the directory with its files (and, if recursive, its sub directories).
    public void DeleteDirectory(string path, bool doRecursive)
    {
        // Files are deleted first. With doRecursive false, sub directories stay, and
        // Directory.Delete then throws if any are left.
        DeleteDirectoryContents(path, doRecursive);
        Directory.Delete(path, doRecursive);
    }

    // Deletes the files in the directory (and, if recursive, its sub directories), keeping the directory itself.
    public void DeleteDirectoryContents(string path, bool recursive)
    {
        var directory = new DirectoryInfo(path);
        foreach (var file in directory.EnumerateFiles())
        {
            file.Delete();
        }

        if (recursive)
        {
            foreach (var subDirectory in directory.EnumerateDirectories())
            {
                subDirectory.Delete(true);
            }
        }
    }

    public void DeleteFile(string path) => File.Delete(path);

    public bool TryDeleteFile(string path)
    {
        try
        {
            // File.Delete does not throw for a missing file, so that case yields true. Any
            // exception, such as the file being in use, yields false.
            File.Delete(path);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public void CopyFile(string sourcePath, string destinationPath) => File.Copy(sourcePath, destinationPath, true);

    public void RenameFile(string sourcePath, string destinationPath, bool overwrite) => File.Move(sourcePath, destinationPath, overwrite);

    public void CreateZipFile(string zipFilename, IEnumerable<string> filenames)
    {
        using var archive = ZipFile.Open(zipFilename, ZipArchiveMode.Create);
        foreach (var filename in filenames)
        {
            // Entries are flat and named by file name only, so two files with the same name in
            // different folders give duplicate entry names.
            archive.CreateEntryFromFile(filename, Path.GetFileName(filename));
        }
    }

    public string GetFilename(string path) => Path.GetFileName(path);

    public long GetFileSizeBytes(string path) => new FileInfo(path).Length;

    /// <summary>
    /// The UTC write time becomes a DateTimeOffset with an offset of zero.
    /// </summary>
    public DateTimeOffset GetLastModifiedTimestamp(string path) => File.GetLastWriteTimeUtc(path);

    private static void CreateParentDirectory(string path)
    {
        var directory = Path.GetDirectoryName(path);
        // A bare file name has no directory part, so nothing is created and the path resolves
        // against the current directory.
        if (!string.IsNullOrEmpty(directory))
        {
            Directory.CreateDirectory(directory);
        }
    }
}
