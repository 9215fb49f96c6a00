namespace DeepL.ViewModels.Settings;

// The program's built-in settings, handed to the container by the start.
public interface IOriginalSettings : ISettings;
