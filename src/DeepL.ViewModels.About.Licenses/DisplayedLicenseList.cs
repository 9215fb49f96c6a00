/*
 * JSON root holding the license entries and the texts they reference by index.
 */
namespace DeepL.ViewModels.About.Licenses;
internal sealed record DisplayedLicenseList(
    IReadOnlyList<DisplayedLicense> Licenses,
    IReadOnlyDictionary<int, string> Texts
);
