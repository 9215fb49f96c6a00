namespace DeepL.NativeApps.Windows.Texts;

// The designer class of the Texts resources. The .resx was not shipped; Texts.resx beside it holds the one text read
// from it, the free version's footer under pasted translations (FooterTextProvider), in English for every culture.
internal class Texts;
