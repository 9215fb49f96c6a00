namespace DeepL.Utilities.Program;

/// <summary>
/// Flags read through Args.Contains must match an argument exactly. Those read with StartsWith also
/// accept a trailing "=value" suffix.
/// </summary>
public static class CliFlags
{
    public static readonly string OnRemovalCliFlag         = "--on-removal";
    public static readonly string InstallationSourceCliFlag= "--installed-from";
    public static readonly string ExitCliFlag              = "--exit";
    public static readonly string MinimizedCliFlag         = "--minimized";
    public static readonly string MaximizedCliFlag         = "--maximized";
    public static readonly string UiTestCliFlag            = "--uitest";
    public static readonly string SkipOnboardingCliFlag    = "--skip-onboarding";
    public static readonly string SkipOpenInstallPageCliFlag= "--skip-open-install-page";
    public static readonly string SkipOpenUninstallPageCliFlag = "--skip-open-uninstall-page";
    /// <summary>
    /// The value must be a positive integer. Zero, negative or non-numeric values leave
    /// LogFileCountMax null.
    /// </summary>
    public static readonly string LogFileCoundMaxCliFlag = "--log-file-count";
    public static readonly string BrExtMessageCliFlag    = "--message";
    /// <summary>
    /// CLI flag to accept an ad hoc configuration that can be used to overwrite some configuration values. See
    /// <see cref="AppConfigCliSeparator"/> for how to define config values.
    /// </summary>
    public static readonly string AppConfigCliFlag = "--config";
    /// <summary>
    /// Separator used to define <see cref="AppConfigCliFlag"/> config values.
    /// </summary>
    public static readonly string AppConfigCliSeparator = ":";
}
