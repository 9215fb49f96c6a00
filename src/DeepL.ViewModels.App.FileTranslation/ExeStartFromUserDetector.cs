using DeepL.Utilities.DI;
using ZeroInstall.Model;

namespace DeepL.ViewModels.App.FileTranslation;

// 0install starts the program with the feed it came from in the environment. Started from the exe file in
// 0install's implementation cache without it, the user started the file directly.
internal sealed class ExeStartFromUserDetector : IExeStartFromUserDetector, ITransient
{
    private static readonly string implementationsFolder = Path.Combine("0install.net", "implementations");

    public bool IsAppStartedViaExeFileFromUser =>
        ZeroInstallEnvironment.FeedUri is null &&
        AppContext.BaseDirectory.Contains(implementationsFolder, StringComparison.OrdinalIgnoreCase);
}
