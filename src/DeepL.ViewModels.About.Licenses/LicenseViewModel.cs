/*
 * Immutable view model that copies a deserialized license entry and adds its already resolved
 * text.
 */
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.About.Licenses;

internal sealed class LicenseViewModel : ViewModelBase, ILicenseViewModel
{
    public string Name { get; }
    public string Version { get; }
    public string LicenseUrl { get; }
    public string LicenseText { get; }

    /// <summary>
    /// The text is passed separately because the entry stores only an index into Texts.
    /// </summary>
    public LicenseViewModel(DisplayedLicense license, string licenseText)
    {
        Name = license.Name;
        Version = license.Version;
        LicenseUrl = license.LicenseUrl;
        LicenseText = licenseText;
    }
}
