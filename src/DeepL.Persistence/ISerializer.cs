/*
 * Writes a value to a stream and reads one back, possibly null.
 */
namespace DeepL.Persistence;

public interface ISerializer
{
    void Serialize<T>(Stream stream, T value);

    T? Deserialize<T>(Stream stream);
}
