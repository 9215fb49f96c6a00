/*
 * Installation mode for statistics; Unknown is the zero default.
 */
namespace DeepL.Models.Statistics;

public enum InstallationMode
{
    Unknown,
    User,
    Machine,
    NoAdmin
}
