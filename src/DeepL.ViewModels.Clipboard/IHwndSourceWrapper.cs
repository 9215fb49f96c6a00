namespace DeepL.ViewModels.Clipboard;

// A message window that calls its action each time the Windows clipboard changes; disposing it stops that.
public interface IHwndSourceWrapper : IDisposable;
