/*
 * Holds the pipe name shared by the writing and listening sides.
 */
namespace DeepL.Utilities.Ipc;

public sealed class IpcPipeConfig
{
    public string Name { get; }

    public IpcPipeConfig(string name)
    {
        Name = name;
    }
}
