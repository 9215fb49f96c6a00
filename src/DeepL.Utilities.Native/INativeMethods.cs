namespace DeepL.Utilities.Native;

// The Windows calls the app makes (user32, kernel32, wintrust).
public interface INativeMethods
{
    nint GetForegroundWindow();

    // The id of the process that owns the window (0 if there is none)
    int GetWindowProcessId(nint windowHandle);

    bool SetForegroundWindow(nint windowHandle);

    // Ctrl + V into the foreground window
    void SendPasteKey();

    // Ctrl + C into the foreground window
    void SendCopyKey();

    // Releases the modifier keys that are still held down (e.g. from the shortcut the user pressed)
    void DeactivateModifierKeys();

    // Loads a native library into the process; throws if it cannot be loaded
    void LoadLibraryFile(string filePath);

    // Whether the file carries a valid Authenticode signature
    bool VerifyEmbeddedSignature(string filePath);
}
