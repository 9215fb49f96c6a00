/*
 * Deserialized license entry; LicenseTextIndex is a key into the shared Texts dictionary.
 */
namespace DeepL.ViewModels.About.Licenses;

internal sealed record DisplayedLicense(
    string Name,
    string Version,
    string LicenseUrl,
    int LicenseTextIndex
);
