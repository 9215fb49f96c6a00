using DeepL.Utilities.Geometry;
using DeepL.ViewModels.Statistics;

namespace DeepL.Views.Statistics;

/// <summary>The latest primary screen size and main window size, for the statistics.</summary>
public interface IResolutionOwner : IDisposable
{
    IReadable<Size> ScreenSize { get; }

    IReadable<Size> WindowSize { get; }
}
