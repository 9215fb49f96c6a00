/*
 * Read-only name, version, URL and full text of one displayed license.
 */
namespace DeepL.ViewModels.About.Licenses;

public interface ILicenseViewModel
{
    public string Name { get; }
    public string Version { get; }
    public string LicenseUrl { get; }
    public string LicenseText { get; }
}
