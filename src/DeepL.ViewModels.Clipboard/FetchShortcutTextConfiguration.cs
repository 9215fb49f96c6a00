/*
 * Fixes the copy wait at 500 milliseconds for every fetch.
 */
namespace DeepL.ViewModels.Clipboard;

internal sealed class FetchShortcutTextConfiguration : IFetchShortcutTextConfiguration
{
    public TimeSpan CopyTimeout => TimeSpan.FromMilliseconds(500);
}
