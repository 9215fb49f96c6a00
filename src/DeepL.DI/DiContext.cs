/*
 * Enumerates the assemblies of the Utilities, Models, Persistence, Rpc, ViewModels and Views
 * layers in a fixed order. Each assembly is found by taking the Assembly of the AssemblyInfo type
 * declared in its namespace. The single property is a lazy iterator, so nothing is produced until
 * a caller enumerates it, and every enumeration walks all 170 yield statements again from the top.
 * The list is hand-written and nothing scans the file system or the loaded assemblies, so an
 * assembly that should appear here must get its own line. Consumers receive the assemblies grouped
 * by layer, in the written order.
 */
namespace DeepL.DI;

using System.Reflection;

/// <summary>
/// Lists the assemblies registered with the DI container.
/// </summary>
internal static class DiContext
{
    /// <summary>
    /// Returns a fresh iterator on each access, so enumerating the result twice repeats the work;
    /// callers that need a stable collection can materialize it once with ToList or ToArray. The
    /// sequence never yields null, since Type.Assembly of a compiled type is always set, and it is
    /// never empty. The iterator does not remove duplicates: if two listed AssemblyInfo types were
    /// defined in the same assembly, that assembly would appear twice.
    /// </summary>
    internal static IEnumerable<Assembly> RegisteredAssemblies
    {
        // Each yield return suspends the getter until the caller asks for the next item, so a
        // caller that stops early, for example with First or Take, never reaches the later lines.
        // Every typeof expression names a type from another project, so this project must
        // reference every listed assembly, and one that cannot be loaded at run time makes
        // enumeration throw instead of being skipped.
        get
        {
            // Utilities
            yield return typeof(DeepL.Utilities.AssemblyInfo).Assembly;
            // Every line in every group has the same form: the AssemblyInfo type of one namespace,
            // then the assembly that defines it. Deleting an assembly's project without deleting
            // its line here breaks the build, because the typeof expression no longer compiles.
            yield return typeof(DeepL.Utilities.Audio.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Automation.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.BrExt.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Constants.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Environment.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Ipc.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Logging.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Native.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Performance.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Process.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Program.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Registry.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Shell.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Speech.AssemblyInfo).Assembly;
            // Lines are not strictly alphabetical, as Security after Speech shows, so the position
            // of a new line is a free choice as far as this getter is concerned; it simply yields
            // in the written order.
            yield return typeof(DeepL.Utilities.Security.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Sentry.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Statsig.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.Text.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.UiTest.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Utilities.WindowsToast.AssemblyInfo).Assembly;

            // Models
            yield return typeof(DeepL.Models.AssemblyInfo).Assembly;
            // As in every group except Views, the namespace root's AssemblyInfo heads the group
            // and the sub-namespaces follow it.
            yield return typeof(DeepL.Models.ABExperimentation.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.B2B.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Blacklist.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Browser.AssemblyInfo).Assembly;
            // Nested namespaces such as Browser.Extensions get their own line next to their
            // parent's. If a nested namespace lives in a separate assembly, listing only the
            // parent would leave that assembly out.
            yield return typeof(DeepL.Models.Browser.Extensions.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Close.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Configuration.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.ContextualPopup.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Proxy.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Cryptography.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.DocTrans.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.FeatureGates.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.FeatureUsageHistory.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Localization.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.ImageTranslation.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Performance.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Messages.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.NativeMessaging.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.OnboardingWizard.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Ocr.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Oidc.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Oidc.Api.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.OptionsHandling.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Redact.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Routing.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Session.AssemblyInfo).Assembly;
            // The two Statistics sub-namespaces are yielded before the Statistics root two lines
            // down, which reverses the parent-first pattern used elsewhere. A consumer that
            // depends on order therefore sees Enricher and Domain first.
            yield return typeof(DeepL.Models.Statistics.Enricher.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Statistics.Domain.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Statistics.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Theming.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Translator.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.TranslationHistory.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Tooling.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Utm.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Shortcuts.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Voice.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Models.Write.AssemblyInfo).Assembly;

            // Persistence
            yield return typeof(DeepL.Persistence.AssemblyInfo).Assembly;
            // The Persistence group has eight entries, starting with its root. Configuration.Proxy
            // is a two-level sub-namespace and is listed like any other line.
            yield return typeof(DeepL.Persistence.ABExperimentation.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Persistence.Configuration.Proxy.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Persistence.DeveloperOptions.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Persistence.FeatureGates.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Persistence.FeatureUsageHistory.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Persistence.Option.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Persistence.TranslationHistory.AssemblyInfo).Assembly;

            // Rpc
            yield return typeof(DeepL.Rpc.AssemblyInfo).Assembly;
            // The Rpc group has six entries, with its root first.
            yield return typeof(DeepL.Rpc.ABExperimentation.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Rpc.Ita.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Rpc.Oidc.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Rpc.Statistics.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Rpc.Voice.AssemblyInfo).Assembly;

            // ViewModels
            yield return typeof(DeepL.ViewModels.AssemblyInfo).Assembly;
            // The ViewModels group is the largest, with 60 entries. Several features appear twice,
            // as a base namespace and a Display or Bridge sub-namespace, and each of these has its
            // own line.
            yield return typeof(DeepL.ViewModels.About.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Assistant.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Assistant.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.B2B.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.B2B.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Browser.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Browser.Download.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Clipboard.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Close.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.ContextualPopup.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.ContextualPopup.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Proxy.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Dialogs.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Dialogs.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.DocTrans.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.DocTrans.Bridge.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.FeatureIntroduction.Assistant.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.FeatureIntroduction.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.FeaturesModal.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.FeaturesModal.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Experiments.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Helper.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.HiddenMenu.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.HiddenMenu.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.ImageTranslation.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.ImageTranslation.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Installer.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Localization.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Logging.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.MainWindow.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.MainWindow.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Messages.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.MiniDeepL.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.MiniDeepL.QuickTranslate.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.MiniDeepL.QuickWrite.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Notifications.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Ocr.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Ocr.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Oidc.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Oidc.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.OnboardingWizard.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.OnboardingWizard.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.OptionsHandling.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Performance.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Preferences.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Preferences.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Routing.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Settings.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Speech.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Speech.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Statistics.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Theming.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Translator.AssemblyInfo).Assembly;
            // Translator is followed directly by its Bridge sub-namespace, which keeps each
            // feature's lines adjacent. Write and DocTrans follow the same pattern.
            yield return typeof(DeepL.ViewModels.Translator.Bridge.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.TranslationHistory.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.TranslationHistory.Display.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.TrayIcon.AssemblyInfo).Assembly;
            yield return typeof(DeepL.ViewModels.Write.AssemblyInfo).Assembly;
            // This is the last ViewModels entry, and the Views group follows. Every view model
            // assembly is therefore yielded before any view assembly.
            yield return typeof(DeepL.ViewModels.Write.Bridge.AssemblyInfo).Assembly;

            // Views
            yield return typeof(DeepL.Views.About.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Assistant.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.B2B.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Browser.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Browser.Download.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Clipboard.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Close.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.ContextualPopup.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Dialogs.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.DocTrans.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.FeatureIntroduction.Assistant.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.FeaturesModal.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Helper.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.HiddenMenu.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.ImageTranslation.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Installer.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Localization.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.MainWindow.AssemblyInfo).Assembly;
            // Overlay is a MainWindow sub-namespace that appears only among the views; the
            // ViewModels group has MainWindow.Display instead.
            yield return typeof(DeepL.Views.MainWindow.Overlay.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.MiniDeepL.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.MiniDeepL.QuickTranslate.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.MiniDeepL.QuickWrite.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Notifications.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Ocr.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Oidc.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.OnboardingWizard.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.OnboardingWizard.Display.AssemblyInfo).Assembly;
            // Resources, like Ui further down, has no counterpart in the ViewModels group.
            yield return typeof(DeepL.Views.Resources.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Preferences.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Speech.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Statistics.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Ui.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Translator.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.TranslationHistory.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.TrayIcon.AssemblyInfo).Assembly;
            yield return typeof(DeepL.Views.Write.AssemblyInfo).Assembly;
            // The Views group has 37 entries and, unlike the other groups, puts its root last.
            // That makes this the final assembly a full enumeration yields; after it the iterator
            // ends and MoveNext returns false.
            yield return typeof(DeepL.Views.AssemblyInfo).Assembly;
        }
    }
}
