using DeepL.Utilities.DI;
using DeepL.ViewModels.About;
using DeepL.ViewModels.Logging;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.About;

/// <summary>What the main window's About page binds to: the texts, the about view model and the log export.</summary>
internal sealed class AboutControlContext : IContainerInstance
{
    public ICurrentTextsViewModel CurrentTextsViewModel { get; set; } = null!;

    public IAboutViewModel AboutViewModel { get; set; } = null!;

    public ILoggingViewModel LoggingViewModel { get; set; } = null!;
}
