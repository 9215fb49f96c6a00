namespace DeepL.ViewModels.Browser;

public enum TranslatorTabSwitchTab
{
    Unspecified,
    Translator,
    DocTrans,
    Saved,
    Write,
    ImageTranslator,
    NotVisible,
    // revision skew: names MainWindowTabSwitchObserver uses for the same tabs
    TextTranslation = Translator,
    ImageTranslation = ImageTranslator,
    /// <summary>
    /// A member added unassigned below History would take 4, which is Write's value.
    /// </summary>
    History = Saved,
}
