namespace DeepL.Utilities.DI;

// Disposed by App when the application exits (implemented by DeepL.DI.ContainerAdapter).
public interface IDisposeOnAppExit
{
    void Dispose();
}
