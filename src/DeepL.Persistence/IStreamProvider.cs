/*
 * Existence check plus read and write streams for one storage location.
 */
namespace DeepL.Persistence;

public interface IStreamProvider
{
    bool Exists { get; }

    Stream OpenRead();

    Stream OpenWrite();
}
