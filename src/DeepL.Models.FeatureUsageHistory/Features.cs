/*
 * Names the tracked features, each tagged with an InternalValue string that FeaturesExtensions
 * converts to and from. Later members are aliases that share an earlier member's number and tag,
 * so they can be used in its place.
 */
using DeepL.Utilities.Attributes;

namespace DeepL.Models.FeatureUsageHistory
{
    public enum Features
    {
        /// <summary>
        /// Unspecified is 0, so it is the default and what ToEnum returns for a string that matches
        /// nothing.
        /// </summary>
        [InternalValue("unspecified")]
        Unspecified,
        [InternalValue("translate_shortcut")]
        TranslateShortcut,
        [InternalValue("write_shortcut")]
        WriteShortcut,
        [InternalValue("ocr_shortcut")]
        ScreenCaptureShortcut,
        [InternalValue("quick_translate")]
        QuickTranslate,
        [InternalValue("quick_write")]
        QuickWrite,
        [InternalValue("floating_icon")]
        FloatingIcon,
        [InternalValue("quick_translate_replace")]
        QuickTranslateReplace,
        [InternalValue("quick_write_replace")]
        QuickWriteReplace,
        [InternalValue("settings")]
        Settings,
        [InternalValue("settings")]
        PreferencesWindowShown = Settings, // revision skew: PreferencesViewModel
        /// <summary>
        /// Implicit values carry on from the previous member: after the alias at 9 this is 10, and
        /// adding a non-alias above it would shift every later value.
        /// </summary>
        [InternalValue("history_entry")]
        HistoryEntry,
        [InternalValue("history_entry")]
        TranslationHistory = HistoryEntry, // revision skew: TranslationHistoryViewModel
        [InternalValue("image_translation")]
        ImageTranslation,
        [InternalValue("document_translate_shortcut")]
        DocumentTranslateShortcut,
        /// <summary>
        /// An alias shares both number and tag with its target, so ToValue returns the same string
        /// whichever name ToString picks.
        /// </summary>
        [InternalValue("quick_translate")]
        MiniDeeplQuickTranslate = QuickTranslate,
        [InternalValue("quick_write")]
        MiniDeepLWrite = QuickWrite,
        [InternalValue("quick_translate_replace")]
        MiniDeepL = QuickTranslateReplace,
        [InternalValue("quick_write_replace")]
        PluginTransform = QuickWriteReplace,

        // revision skew: the names the shortcut observers use
        [InternalValue("translate_shortcut")]
        TextTranslator = TranslateShortcut,
        [InternalValue("write_shortcut")]
        Write = WriteShortcut,
        [InternalValue("document_translate_shortcut")]
        DocTransWithRightCtrlKey = DocumentTranslateShortcut
    }
}
