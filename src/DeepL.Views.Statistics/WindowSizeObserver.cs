/*
 * Turns WindowResized messages from the event observer into integer window sizes on an unbounded
 * ReplaySubject, so late subscribers receive every size since construction. Nothing is emitted
 * before the first message arrives.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.Events;
using DeepL.Utilities.Geometry;
using DeepL.ViewModels.Messages;
using Size = DeepL.Utilities.Geometry.Size;

namespace DeepL.Views.Statistics;

public interface IWindowSizeObserver
{
    IObservable<Size> WindowSize { get; }
}

internal sealed class WindowSizeObserver : IDisposable, IWindowSizeObserver
{
    public IObservable<Size> WindowSize { get; }
    
    private readonly ReplaySubject<Size> windowSizeSubject = new();

    private readonly IDisposable subscription;
    
    public WindowSizeObserver(IEventObserver eventObserver)
    {
        WindowSize = windowSizeSubject.AsObservable();
        subscription = eventObserver.Observe<WindowResized>().Subscribe(OnMessage);
    }

    private void OnMessage(WindowResized e)
    {
        // Width and height are rounded by Convert.ToInt32, halves to even, so 800.5 becomes 800.
        var newSize = new Size(Convert.ToInt32(e.Width), Convert.ToInt32(e.Height));
        
        windowSizeSubject.OnNext(newSize);
    }
    
    public void Dispose()
    {
        windowSizeSubject.Dispose();
        subscription.Dispose();
    }
}
