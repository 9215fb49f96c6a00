namespace DeepL.NativeApps.Windows.Texts;

// The designer class of the Texts resources. The .resx was not shipped, so no resource stands behind it:
// a ResourceManager over it finds nothing and its readers fall back to their defaults.
internal class Texts;
