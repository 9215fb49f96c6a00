/*
 * Disposable audio endpoint identified to callers by its display name.
 */
namespace DeepL.Utilities.Audio;

public interface IAudioDevice : IDisposable
{
	string Name { get; }
}
