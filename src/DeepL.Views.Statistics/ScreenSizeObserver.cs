/*
 * Publishes the primary screen's work area as integer sizes: one reading at construction, then
 * another each time WPF reports WorkArea changed. An unbounded ReplaySubject replays every reading
 * to late subscribers.
 */
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Geometry;
using DeepL.Utilities.Logging;
using Size = DeepL.Utilities.Geometry.Size;

namespace DeepL.Views.Statistics;

public interface IScreenSizeObserver
{
    IObservable<Size> PrimaryScreenSize { get; }
}

internal sealed class ScreenSizeObserver : IDisposable, IScreenSizeObserver, IContainerInstance
{
    public IObservable<Size> PrimaryScreenSize { get; }

    private readonly ReplaySubject<Size> primaryScreenSizeSubject = new();
    private readonly ILogger logger;
    
    public ScreenSizeObserver(ILogger logger)
    {
        this.logger = logger;
        PrimaryScreenSize = primaryScreenSizeSubject.AsObservable();
        
        // Static event: this instance stays referenced until Dispose unhooks it.
        SystemParameters.StaticPropertyChanged += OnStaticPropertyChanged;
        OnNewSizeAvailable();
    }

    private void OnNewSizeAvailable()
    {
        try
        {
            var workArea = SystemParameters.WorkArea.Size;
            // Convert.ToInt32 rounds halves to even: 1365.5 gives 1366, 1364.5 gives 1364.
            var newSize = new Size(Convert.ToInt32(workArea.Width), Convert.ToInt32(workArea.Height));
            
            primaryScreenSizeSubject.OnNext(newSize);
        }
        catch (Exception e)
        {
            // NaN or out-of-range values throw; that reading is dropped and subscribers keep the
            // last size.
            logger.Warning("Could not determine new screen size from system parameters: {Exception}", e);
        }
    }

    private void OnStaticPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SystemParameters.WorkArea))
        {
            OnNewSizeAvailable();
        }
    }
    
    public void Dispose()
    {
        // The subject is disposed at method end, only after the handler is removed.
        using var _= primaryScreenSizeSubject;
        SystemParameters.StaticPropertyChanged -= OnStaticPropertyChanged;
    }
}
