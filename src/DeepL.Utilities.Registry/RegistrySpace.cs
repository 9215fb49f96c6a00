/*
 * Selects the hive; User and Machine are aliases with identical values.
 */
namespace DeepL.Utilities.Registry;

public enum RegistrySpace
{
    CurrentUser,
    LocalMachine,
    User = CurrentUser,
    Machine = LocalMachine
}
