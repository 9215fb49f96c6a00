namespace DeepL.ViewModels.Settings;

// The hidden menu's list of environment files and the selected one (stored as JSON in HiddenMenuEnvironmentConfigFile).
public sealed record CustomEnvironmentConfiguration(string? SelectedEnvironmentPath, IReadOnlyList<string> EnvironmentPaths);
