#region Usings

using System;

#endregion

namespace DeepL.ViewModels.Assistant.Display;

/// <summary>
/// Data class containing information about how the assistant should be displayed.
/// </summary>
public sealed record DisplayAssistantInfo
{
    public string Text { get; init; } = string.Empty;
    public int X { get; init; }
    public int Y { get; init; }
    public bool IsScreenCoordinates { get; init; } = false; // Default to false, meaning we use positions relative to the active document view.
    public string SourceAppName { get; init; } = string.Empty;
    /// <summary>
    /// Unlike the init-only members above, this and the window handle can be reassigned after
    /// construction; both start at zero.
    /// </summary>
    public int SourceProcessId { get; set; } = 0;
    public IntPtr SourceApplicationWindowHandle { get; set; } = IntPtr.Zero;
}
