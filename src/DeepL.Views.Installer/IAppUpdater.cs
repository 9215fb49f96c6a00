namespace DeepL.Views.Installer;

// The periodic update check while the program runs (AppUpdater); the main window start holds it.
public interface IAppUpdater
{
}
