/*
 * States of a Quick Write rewrite, from preparing to finished, cancelled or error.
 */
namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;

public enum QuickWriteState
{
    Unspecified = 0,
    Preparing,
    Rewriting,
    RewriteFinished,
    Cancelled,
    Error
}
