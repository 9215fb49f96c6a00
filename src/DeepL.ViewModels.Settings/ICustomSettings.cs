namespace DeepL.ViewModels.Settings;

// Settings from an environment file chosen in the hidden menu (shown with a colour bar in the main window).
public interface ICustomSettings : ISettings
{
    string Color { get; }
}
