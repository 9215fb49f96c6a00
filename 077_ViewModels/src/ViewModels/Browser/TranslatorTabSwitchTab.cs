namespace DeepL.ViewModels.Browser;

public enum TranslatorTabSwitchTab
{
    Unspecified,
    Translator,
    DocTrans,
    Saved,
    Write,
    ImageTranslator,
}
