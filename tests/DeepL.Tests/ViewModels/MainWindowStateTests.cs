using System.IO;
using DeepL.Persistence.Option.Handling;
using DeepL.Tests.ViewModels.About;
using DeepL.Utilities.Events;
using DeepL.ViewModels.MainWindow;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class MainWindowStateTests
{
    // The main window opens at the size it was closed at, else at the default size; a size an administrator set wins.
    [Fact]
    public void TheMainWindowStartsAtTheStoredSizeElseAtTheDefault()
    {
        // The folder carries the stored size from one start to the next. It is deleted in finally,
        // even when an assert fails.
        var folder = Directory.CreateTempSubdirectory("window-").FullName;
        try
        {
            // Each call is a new view model on the same folder, as if the app were started again.
            MainWindowStateViewModel Start(params string[] policies)
            {
                var nobody = new AboutOverlayTests.NobodySignedIn();
                var (configuration, registry) = TestAppConfiguration.Create(policies);
                return new MainWindowStateViewModel(new WindowConfigurationHandling(OptionsRepositories.Open(folder)), nobody, nobody,
                    new EventAggregator(), new MainWindowTabSelector(nobody), new AboutOverlayTests.IntroductionBubble(), registry, configuration);
            }

            var first = Start();
            // With nothing stored, the window starts at the default of 1050 × 680.
            Assert.Equal((1050.0, 680.0), (first.Width, first.Height));

            first.Width = 1200;
            first.Height = 800;
            first.SaveWindowPosition();

            var second = Start();
            Assert.Equal((1200.0, 800.0), (second.Width, second.Height));
            // The policy's height of 500 wins over the stored 800.
            Assert.Equal(500.0, Start("app.height=500").Height);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
