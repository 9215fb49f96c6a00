namespace DeepL.Views.Installer;

/// <summary>
/// Extension point names used when registering desktop integration with Zero Install.
/// </summary>
internal static class ZeroInstallCategories
{
    /// <summary>Application capabilities registration.</summary>
    public const string CapabilityRegistration = "capability-registration";

    /// <summary>Start-menu entry.</summary>
    public const string MenuEntry = "menu-entry";

    /// <summary>Desktop icon.</summary>
    public const string DesktopIcon = "desktop-icon";

    /// <summary>Windows explorer context menu send-to entry.</summary>
    public const string SendTo = "send-to";

    /// <summary>Command-line alias.</summary>
    public const string Alias = "alias";

    /// <summary>The auto-start entry.</summary>
    public const string AutoStart = "auto-start";

    /// <summary>The default access point for the application.</summary>
    public const string DefaultAccessPoint = "default-access-point";

    /// <summary>All desktop-integration categories.</summary>
    public static readonly string[] All = [CapabilityRegistration, MenuEntry, DesktopIcon, SendTo, Alias, AutoStart, DefaultAccessPoint];
}
