/*
 * Backs a hidden-menu page for A/B experiment overrides. Refresh builds the list on a background
 * task from three sources: experiments known to the app, names with stored overwrites and names
 * implemented by choosers. It then replaces the observable collection on the calling context. The
 * commands change the entries afterwards: they set every overwrite at once, reset or remove
 * entries, import or export a variant file, and add or remove user-created web entries. The update
 * interval property reads and writes a developer option directly.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DeepL.Models.ABExperimentation;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Notifications;
using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Process;
using NanoByte.Common.Collections;

namespace DeepL.ViewModels.HiddenMenu.Experiments;

internal sealed class HiddenMenuExperimentViewModel : ViewModelBase, IHiddenMenuExperimentViewModel, IContainerInstance
{
    public ICommand SetAllOverwritesCommand { get; }

    public ICommand CreateWebExperimentOverrideCommand { get; }

    public ICommand RemoveWebExperimentOverrideCommand { get; }

    public ICommand ImportOverridesCommand { get; }

    public ICommand ExportOverridesCommand { get; }

    public ICommand ClearExperimentsCommand { get; }

    public ReadOnlyObservableCollection<IAbExperimentOverwriteViewModel> ExperimentOverrides { get; }

    private readonly IAbFlagSystemOverwriteContainer flagSystemOverwriteContainer;
    private readonly IAbManageExperiments manageExperiments;
    private readonly IAbManageChoosers manageChoosers;
    /// <summary>
    /// Builds an entry from an id, a name and an experiment type. It is used both for loading and
    /// for user-created web entries.
    /// </summary>
    private readonly Func<int, string, AbExperimentType, IAbExperimentOverwriteViewModel> experimentOverrideFactory;
    private readonly IDisplayExternalSites displayExternalSites;
    private readonly IReadDeveloperOptions readDeveloperOptions;
    private readonly ISetDeveloperOptions setDeveloperOptions;
    private readonly IDisplaySaveFileDialog displaySaveFileDialog;
    private readonly IDisplayChooseFileDialog displayChooseFileDialog;
    private readonly IDisplayMessageBox displayMessageBox;
    private readonly IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory;
    private readonly IFileSystem fileSystem;
    private readonly IEventPublisher eventPublisher;
    private readonly ILogger logger;
    private readonly IProcessHelper processHelper;
    private readonly IDisplayCreateExperimentOverrideWindow displayCreateExperimentOverrideWindow;

    private readonly ObservableCollection<IAbExperimentOverwriteViewModel> experimentOverrides = [];

    /// <summary>
    /// Guards LoadExperimentOverrides against overlapping runs and is exposed to the view as the
    /// loading state.
    /// </summary>
    private bool isLoadingExperimentOverrides;

    private IAbExperimentOverwriteViewModel? selectedExperimentOverride;

    public IAbExperimentOverwriteViewModel? SelectedExperimentOverride
    {
        get => selectedExperimentOverride;
        set
        {
            // SetAndRaisePropertyChanged returns true only when the value changed.
            // IsSelectedExperimentRemovable is computed from the selection, so its notification
            // has to be raised here.
            if (SetAndRaisePropertyChanged(ref selectedExperimentOverride, value))
                RaisePropertyChanged(nameof(IsSelectedExperimentRemovable));
        }
    }

    public bool IsLoadingExperimentOverwrites
    {
        get => isLoadingExperimentOverrides;
        set => SetAndRaisePropertyChanged(ref isLoadingExperimentOverrides, value);
    }

    /// <summary>
    /// Only web entries with Id -1 qualify, e.g. an entry with Id 42 and type Web returns false.
    /// </summary>
    public bool IsSelectedExperimentRemovable
        => selectedExperimentOverride is { Id: -1, Type: AbExperimentType.Web };

    public int AbExperimentUpdateIntervalSeconds
    {
        // The cast truncates, so an interval of 90.7 seconds reads as 90.
        get => (int)readDeveloperOptions.AbExperimentsUpdateInterval.TotalSeconds;
        set
        {
            // Comparing first means an unchanged value neither rewrites the option nor raises a
            // notification.
            if (value != (int)readDeveloperOptions.AbExperimentsUpdateInterval.TotalSeconds)
            {
                setDeveloperOptions.AbExperimentsUpdateInterval = TimeSpan.FromSeconds(value);
                RaisePropertyChanged(nameof(AbExperimentUpdateIntervalSeconds));
            }
        }
    }

    public HiddenMenuExperimentViewModel(
        IAbFlagSystemOverwriteContainer flagSystemOverwriteContainer,
        IAbManageExperiments manageExperiments,
        IAbManageChoosers manageChoosers,
        Func<int, string, AbExperimentType, IAbExperimentOverwriteViewModel> experimentOverrideFactory,
        IDisplayExternalSites displayExternalSites,
        IReadDeveloperOptions readDeveloperOptions,
        ISetDeveloperOptions setDeveloperOptions,
        IDisplaySaveFileDialog displaySaveFileDialog,
        IDisplayChooseFileDialog displayChooseFileDialog,
        IDisplayMessageBox displayMessageBox,
        IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory,
        IFileSystem fileSystem,
        IEventPublisher eventPublisher,
        ILogger logger,
        IProcessHelper processHelper,
        IDisplayCreateExperimentOverrideWindow displayCreateExperimentOverrideWindow)
    {
        this.flagSystemOverwriteContainer = flagSystemOverwriteContainer;
        this.manageExperiments = manageExperiments;
        this.manageChoosers = manageChoosers;
        this.experimentOverrideFactory = experimentOverrideFactory;
        this.displayExternalSites = displayExternalSites;
        this.readDeveloperOptions = readDeveloperOptions;
        this.setDeveloperOptions = setDeveloperOptions;
        this.displaySaveFileDialog = displaySaveFileDialog;
        this.displayChooseFileDialog = displayChooseFileDialog;
        this.displayMessageBox = displayMessageBox;
        this.messageBoxButtonInfoFactory = messageBoxButtonInfoFactory;
        this.fileSystem = fileSystem;
        this.eventPublisher = eventPublisher;
        this.logger = logger;
        this.processHelper = processHelper;
        this.displayCreateExperimentOverrideWindow = displayCreateExperimentOverrideWindow;

        SetAllOverwritesCommand = new SimpleCommand<AbExperimentOverwrite>(SetAllOverrides);
        CreateWebExperimentOverrideCommand = new SimpleCommand(DoCreateWebExperiment);
        RemoveWebExperimentOverrideCommand = new SimpleCommand(DoRemoveWebExperiment);
        ImportOverridesCommand = new SimpleCommand(DoImport);
        ExportOverridesCommand = new SimpleCommand(DoExport);
        ClearExperimentsCommand = new SimpleCommand(DoClean);
        ExperimentOverrides = new ReadOnlyObservableCollection<IAbExperimentOverwriteViewModel>(experimentOverrides);
    }

    private void DoClean()
    {
        // Any answer other than Yes, including dismissing the box, leaves everything untouched.
        var answer = displayMessageBox.ShowDialog(
            caption: "Clean experiments",
            text: "All (manual) overrides will be lost. Are you sure?",
            buttons:
            [
                messageBoxButtonInfoFactory.CreateNo(),
                messageBoxButtonInfoFactory.CreateYes()
            ]);

        if (answer is not MessageBoxAnswer.Yes)
            return;

        var atLeastOneChange = false;
        var toRemove = new List<IAbExperimentOverwriteViewModel>();

        // Cleanable entries are collected and removed after the loop, because removing from the
        // collection while enumerating it would throw. All other entries are reset to
        // NotOverwritten if they are not already.
        foreach (var experimentOverride in experimentOverrides)
            if (CanBeCleaned(experimentOverride))
            {
                toRemove.Add(experimentOverride);
                atLeastOneChange = true;
            }
            else if (experimentOverride.Overwrite != AbExperimentOverwrite.NotOverwritten)
            {
                experimentOverride.Overwrite = AbExperimentOverwrite.NotOverwritten;
                atLeastOneChange = true;
            }

        experimentOverrides.Remove(toRemove);

        // The message depends on whether any entry was removed or reset.
        eventPublisher.Publish(new Notification(atLeastOneChange
            ? "Experiments cleaned. Please restart the application."
            : "No change in experiments needed."));
    }

    /// <summary>
    /// An entry is removed only if its Id is -1 and it is not a chooser-backed app-code experiment.
    /// For example, Id -1 with type Web is removed, while Id -1 with type InExperimentAppCode and a
    /// name in ImplementedNames is only reset.
    /// </summary>
    private bool CanBeCleaned(IAbExperimentOverwriteViewModel experimentOverwrite)
        => experimentOverwrite.Id == -1
           && (experimentOverwrite.Type != AbExperimentType.InExperimentAppCode || !manageChoosers.ImplementedNames.Contains(experimentOverwrite.Name));

    private void DoImport()
    {
        var chosenFile = displayChooseFileDialog.Show(
            extensions: ["json"],
            caption: "Import experiment variants");

        // An empty path, as returned on cancel, or a file that no longer exists ends the import
        // silently.
        if (string.IsNullOrWhiteSpace(chosenFile) || !fileSystem.IsFileExists(chosenFile))
            return;

        var imported = ExperimentVariantImportExport.Import(fileSystem.ReadAllText(chosenFile));
        var countImports = 0;

        foreach (var importedVariant in imported)
        {
            // Matching here uses case-sensitive string equality, unlike the case-insensitive name
            // check in DoCreateWebExperiment. Names not already listed are logged and skipped,
            // never added.
            var known = experimentOverrides.FirstOrDefault(ex => ex.Name.Equals(importedVariant.Key));
            if (known != null)
            {
                // Any imported variant other than B maps to override A.
                known.Overwrite = importedVariant.Value == AbVariant.B ? AbExperimentOverwrite.B : AbExperimentOverwrite.A;
                countImports++;
            }
            else
            {
                logger.Warning($"Could not import variant for experiment '{importedVariant.Key}' since experiment is not known");
            }
        }

        // Reports matches against total, e.g. "3 of 5" when two names were unknown.
        eventPublisher.Publish(new Notification($"{countImports} of {imported.Count} experiment variants imported"));
    }

    private void DoExport()
    {
        var saveFile = displaySaveFileDialog.Show(
            title: "Export experiment variants",
            filterName: "JSON File",
            filterExtension: "*.json");

        // A blank path means the dialog was cancelled, so nothing is written.
        if (string.IsNullOrWhiteSpace(saveFile))
            return;

        fileSystem.WriteAllText(saveFile, ExperimentVariantImportExport.Export(experimentOverrides));

        // The notification's action captures saveFile, so it opens the folder of the file just
        // written.
        eventPublisher.Publish(new Notification(
            $"{experimentOverrides.Count} experiment variants exported.",
            "Show in explorer",
            new SimpleCommand(() => { processHelper.OpenFolderOfFile(saveFile); })));
    }

    private void DoCreateWebExperiment()
    {
        // A null result means the window closed without a choice.
        var result = displayCreateExperimentOverrideWindow.Show();

        if (result is null)
            return;

        // Names are compared ignoring case and IDs exactly. Either duplicate only publishes a
        // notification and adds nothing.
        if (experimentOverrides.Any(ex => ex.Name.Equals(result.Name, StringComparison.InvariantCultureIgnoreCase)))
        {
            eventPublisher.Publish(new Notification($"Experiment {result.Name} already exists."));
            return;
        }

        if (experimentOverrides.Any(ex => ex.Id == result.Id))
        {
            eventPublisher.Publish(new Notification($"Experiment with ID {result.Id} already exists."));
            return;
        }

        var newFakeExperiment = experimentOverrideFactory(result.Id, result.Name, AbExperimentType.Web);
        // The entry's Overwrite is set and the flag system is also told directly with the chosen
        // name, id and variant. Any variant other than B maps to A.
        newFakeExperiment.Overwrite = result.Variant == AbVariant.B ? AbExperimentOverwrite.B : AbExperimentOverwrite.A;
        flagSystemOverwriteContainer.Overwrite(result.Name, result.Id, result.Variant);

        experimentOverrides.Add(newFakeExperiment);
    }

    private void DoRemoveWebExperiment()
    {
        var selectedExperimentOverwrite = selectedExperimentOverride;

        if (selectedExperimentOverwrite is null)
            return;

        // The overwrite is reset before the entry leaves the list, so the entry ends with
        // NotOverwritten.
        selectedExperimentOverwrite.Overwrite = AbExperimentOverwrite.NotOverwritten;
        experimentOverrides.Remove(selectedExperimentOverwrite);
    }

    private void SetAllOverrides(AbExperimentOverwrite over)
    {
        foreach (var x in experimentOverrides)
            x.Overwrite = over;
    }

    /// <summary>
    /// async void, so Refresh returns without waiting. The finally block clears the loading flag
    /// even when loading throws. ConfigureAwait(true) resumes on the captured context, so the
    /// collection is replaced there.
    /// </summary>
    private async void LoadExperimentOverrides()
    {
        if (IsLoadingExperimentOverwrites)
            return;

        try
        {
            IsLoadingExperimentOverwrites = true;

            var overrides = await LoadExperimentOverridesAsync().ConfigureAwait(true);
            experimentOverrides.Clear();
            experimentOverrides.AddRange(overrides);
        }
        finally
        {
            IsLoadingExperimentOverwrites = false;
        }
    }

    /// <summary>
    /// The LINQ chain is deferred. Only the exclusion set is filled inside Task.Run, while the
    /// factory calls and source reads run when AddRange enumerates the ordered result.
    /// </summary>
    private Task<IOrderedEnumerable<IAbExperimentOverwriteViewModel>> LoadExperimentOverridesAsync()
        => Task.Run(() =>
        {
            // Names of in-app experiments are excluded from the other two sources so each appears
            // once from that source. Distinct applies within each source separately, so a name
            // present in both overwrites and choosers yields one entry from each.
            var excludes = new HashSet<string>(manageExperiments.ExperimentsInApp.Select(e => e.Name));

            var startInAppExperiments = manageExperiments.ExperimentsInApp
                .Select(e => experimentOverrideFactory(e.Id, e.Name, e.Type));

            var fromOverwrites = flagSystemOverwriteContainer.GetOverwrittenNames()
                .Where(k => !excludes.Contains(k))
                .Distinct()
                .Select(name => experimentOverrideFactory(flagSystemOverwriteContainer.TryGetOverwriteIdFor(name), name, DetermineExperimentType(name)));

            var fromChoosers = manageChoosers.ImplementedNames
                .Where(k => !excludes.Contains(k))
                .Distinct()
                .Select(name => experimentOverrideFactory(flagSystemOverwriteContainer.TryGetOverwriteIdFor(name), name, DetermineExperimentType(name)));

            // Sorted by Id ascending and stable for equal ids, e.g. ids 5, -1, 3 list as -1, 3, 5.
            return startInAppExperiments
                .Concat(fromOverwrites)
                .Concat(fromChoosers)
                .OrderBy(e => e.Id);
        });

    /// <summary>
    /// Names implemented by a chooser count as in-app code; every other name is treated as a web
    /// experiment.
    /// </summary>
    private AbExperimentType DetermineExperimentType(string experimentName)
        => !manageChoosers.ImplementedNames.Contains(experimentName)
            ? AbExperimentType.Web
            : AbExperimentType.InExperimentAppCode;

    public void Refresh()
        => LoadExperimentOverrides();

    /// <summary>
    /// Always passes ViewOpenedKind.Unknown as the opening kind.
    /// </summary>
    public void ShowExternalSite(string page)
        => displayExternalSites.ShowExternalSite(page, ViewOpenedKind.Unknown);
}
