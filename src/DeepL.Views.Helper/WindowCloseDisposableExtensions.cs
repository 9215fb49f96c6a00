using System.Windows;

namespace DeepL.Views.Helper;

public static class WindowCloseDisposableExtensions
{
    /// <summary>
    /// Disposes <paramref name="disposable"/> when the window of <paramref name="element"/> (the element itself if it is a window) closes.
    /// An element that is not in a window yet binds on its first Loaded; one shown outside any window is disposed on Unloaded.
    /// </summary>
    public static T DisposeLaterByWindowClose<T>(this T disposable, FrameworkElement element)
        where T : IDisposable
    {
        if (Window.GetWindow(element) is { } window)
        {
            DisposeOnClosed(window, disposable);
        }
        else if (element.IsLoaded)
        {
            DisposeOnUnloaded(element, disposable);
        }
        else
        {
            RoutedEventHandler? onLoaded = null;
            onLoaded = (_, _) =>
            {
                element.Loaded -= onLoaded;
                if (Window.GetWindow(element) is { } loadedWindow)
                {
                    DisposeOnClosed(loadedWindow, disposable);
                }
                else
                {
                    DisposeOnUnloaded(element, disposable);
                }
            };
            element.Loaded += onLoaded;
        }

        return disposable;
    }

    private static void DisposeOnClosed(Window window, IDisposable disposable)
    {
        EventHandler? onClosed = null;
        onClosed = (_, _) =>
        {
            window.Closed -= onClosed;
            disposable.Dispose();
        };
        window.Closed += onClosed;
    }

    private static void DisposeOnUnloaded(FrameworkElement element, IDisposable disposable)
    {
        RoutedEventHandler? onUnloaded = null;
        onUnloaded = (_, _) =>
        {
            element.Unloaded -= onUnloaded;
            disposable.Dispose();
        };
        element.Unloaded += onUnloaded;
    }
}
