namespace DeepL.Utilities.Native.ActiveWindow;

public interface IActiveWindowProvider
{
    // The window in the foreground now
    ActiveWindow ActiveWindow { get; }
}
