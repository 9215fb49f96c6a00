namespace DeepL.Views.Dialogs;

internal static class FileDialogFilter
{
    /// <summary>"*.ext" for an extension written as "ext", ".ext" or "*.ext".</summary>
    public static string ToPattern(string extension) => "*." + extension.TrimStart('*', '.');
}
