/*
 * Exposes a running program's exit event, instance identifier and process id.
 */
namespace DeepL.Utilities.Program;

public interface IProgram
{
    event Action Exit;

    string ApplicationInstanceId { get; }

    int ProcessId { get; }
}
