namespace DeepL.Models.DocTrans;

/// <summary>
/// How to determine the output folder when exporting DocTrans results.
/// </summary>
public enum DocTransSaveFolderStrategy
{
    /// <summary>
    /// Ask the user once, then use the selected folder for all subsequent document saves.
    /// </summary>
    SelectedOnce,

    /// <summary>
    /// Ask the user every time a document should be exported.
    /// </summary>
    AlwaysAsk,

    // revision skew: FilesAndTranslationPreferencesPageViewModel
    OpenAfterTranslation = SelectedOnce,
    /// <summary>
    /// AskWhereToSave and AskUser equal AlwaysAsk, and OpenAfterTranslation equals SelectedOnce, so
    /// none of them adds a new behaviour.
    /// </summary>
    AskWhereToSave = AlwaysAsk,
    AskUser = AlwaysAsk,
}
