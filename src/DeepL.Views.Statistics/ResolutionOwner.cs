/*
 * Exposes the latest primary-screen work-area size and main-window size as readable cells, each
 * starting at Size.Empty and fed by its observer's stream. Both stream hookups share one
 * CompositeDisposable, so a single Dispose ends them together.
 */
using System.Reactive.Disposables;
using DeepL.Utilities;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Geometry;
using DeepL.ViewModels.Statistics;

namespace DeepL.Views.Statistics;

public sealed class ResolutionOwner : IResolutionOwner
{
    public IReadable<Size> ScreenSize => screenSize;
    public IReadable<Size> WindowSize => windowSize;

    /// <summary>
    /// Holds Size.Empty until the screen observer publishes its first value.
    /// </summary>
    private readonly RefCell<Size> screenSize = new(Size.Empty);
    private readonly RefCell<Size> windowSize = new(Size.Empty);

    private readonly CompositeDisposable compositeDisposable = new();

    public ResolutionOwner(IScreenSizeObserver screenSizes, IWindowSizeObserver windowSizes)
    {
        screenSizes.PrimaryScreenSize
                   .Manifest(screenSize)
                   .DisposeLaterBy(compositeDisposable);
        
        windowSizes.WindowSize
                   .Manifest(windowSize)
                   .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
