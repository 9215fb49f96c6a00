namespace DeepL.Utilities.Native.ActiveWindow;

// The foreground window and the process that owns it.
public sealed record ActiveWindow(nint WindowHandle, int ActiveWindowProcessId, bool IsOwnWindow);
