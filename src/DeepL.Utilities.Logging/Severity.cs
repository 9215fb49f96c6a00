/*
 * Log levels in increasing order, with Critical sharing Fatal's value.
 */
namespace DeepL.Utilities.Logging;

public enum Severity
{
    Debug,
    Info,
    Warning,
    Error,
    Fatal,
    Critical = Fatal
}
