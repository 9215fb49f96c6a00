/*
 * Keeps the list of environment settings files, the selected one and the displayed one, and
 * persists the list and selection to a JSON configuration file. The constructor reads that
 * configuration, falling back to an empty one, and turns each listed file into a view model
 * through the injected factory, skipping files that fail to load. The commands change the private
 * environments collection; each collection change, each accepted selection and the end of
 * construction call SaveConfiguration, which rebuilds the configuration from Environments.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reflection;
using System.Windows.Input;
using DeepL.Models.App;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Settings;
using Newtonsoft.Json;
using IoC.Attribute;
using Color = System.Drawing.Color;

namespace DeepL.ViewModels.HiddenMenu;

[SingleInstance]
internal class HiddenMenuEnvironmentViewModel : ViewModelBase, IHiddenMenuEnvironmentViewModel
{
    private readonly IAppSpecificPaths appSpecificPaths;
    private readonly Func<string, SettingsDto, IHiddenMenuEnvironmentFileCustomViewModel> hiddenMenuSettingsFileViewModelFactory;
    private readonly IEventPublisher eventPublisher;
    private readonly IFileSystem fileSystem;
    private readonly ISettings currentSystemSettings;
    private IHiddenMenuEnvironmentFileCustomViewModel? selectedEnvironment;

    public ICommand Add { get; }
    public ICommand Copy { get; }
    public ICommand Remove { get; }
    public ICommand Delete { get; }
    public ICommand Select { get; }
    public ICommand Deselect { get; }

    public ReadOnlyObservableCollection<IHiddenMenuEnvironmentFileCustomViewModel> Environments { get; }
    public IHiddenMenuEnvironmentFileCustomViewModel? SelectedEnvironment
    {
        get => selectedEnvironment;
        set
        {
            // Any view model not in Environments is rejected and the field keeps its value, yet
            // PropertyChanged still fires so a bound control reads back the kept value.
            if (value == null || Environments.Contains(value))
            {
                selectedEnvironment = value;
                SaveConfiguration();
            }
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Holds the last loaded or saved configuration; SaveConfiguration replaces it wholesale, and
    /// the constructor reads SelectedEnvironmentPath from it once for the initial selection.
    /// </summary>
    private CustomEnvironmentConfiguration configuration;

    private IHiddenMenuEnvironmentFileCustomViewModel? displayedEnvironment;

    public IHiddenMenuEnvironmentFileCustomViewModel? DisplayedEnvironment
    {
        get => displayedEnvironment;
        set => SetAndRaisePropertyChanged(ref displayedEnvironment, value);
    }

    public string[] Colors { get; }

    //Display Current Selected Endpoint in menu
    public string CurrentActiveAddress => currentSystemSettings.Address;

    /// <summary>
    /// Green when the running settings' Address equals the selected environment's Address,
    /// otherwise Red; with nothing selected the comparison is against null.
    /// </summary>
    public object CurrentActiveAddressColor => CurrentActiveAddress == selectedEnvironment?.Address ? "Green" : "Red";

    private readonly CompositeDisposable compositeDisposable = new();

    public HiddenMenuEnvironmentViewModel(IDisplaySaveFileDialog displaySaveFileDialog,
        IDisplayChooseFileDialog displayChooseFileDialog,
        IAppSpecificPaths appSpecificPaths,
        ILogger logger,
        Func<string, SettingsDto, IHiddenMenuEnvironmentFileCustomViewModel> hiddenMenuSettingsFileViewModelFactory,
        IEventPublisher eventPublisher,
        IFileSystem fileSystem,
        ISettings currentSystemSettings)
    {
        this.eventPublisher = eventPublisher;
        this.fileSystem = fileSystem;
        this.currentSystemSettings = currentSystemSettings;

        try
        {
            // A missing or unreadable file, or JSON that deserializes to null, all end in the
            // catch, which starts with no selection and no paths.
            configuration = JsonConvert.DeserializeObject<CustomEnvironmentConfiguration>(fileSystem.ReadAllText(appSpecificPaths.HiddenMenuEnvironmentConfigFile)) ?? throw new Exception("Deserialization failed.");
        }
        catch (Exception)
        {
            configuration = new CustomEnvironmentConfiguration(null, Array.Empty<string>());
        }
        // Keeps the names of Color's properties whose type is Color itself, i.e. the named colors;
        // instance properties such as R or Name drop out.
        Colors = typeof(Color).GetProperties().Where(pi => pi.PropertyType == typeof(Color)).Select(pi => pi.Name).ToArray();

        this.appSpecificPaths = appSpecificPaths;
        // The factory must be assigned before LoadViewModels runs, because that local function
        // reads this field.
        this.hiddenMenuSettingsFileViewModelFactory = hiddenMenuSettingsFileViewModelFactory;

        ObservableCollection<IHiddenMenuEnvironmentFileCustomViewModel> environments = LoadViewModels();

        Environments = new ReadOnlyObservableCollection<IHiddenMenuEnvironmentFileCustomViewModel>(environments);

        // Setting the field skips the setter's save and PropertyChanged; the SaveConfiguration
        // call below persists the result. If the saved path failed to load, nothing matches and
        // the selection is null.
        selectedEnvironment = Environments.FirstOrDefault(e => e.FilePath == configuration.SelectedEnvironmentPath);
        DisplayedEnvironment = environments.FirstOrDefault(e => e.FilePath == configuration.SelectedEnvironmentPath) ?? environments.FirstOrDefault();

        //Save configuration after collection has changed
        Environments.ObserveCollectionChanges().Subscribe(_ => SaveConfiguration()).DisposeLaterBy(compositeDisposable);

        Add = new SimpleCommand(Add_Executed);
        Remove = new SimpleCommand(Remove_Executed);
        Delete = new SimpleCommand(Delete_Executed);
        Copy = new SimpleCommand(Copy_Executed);
        Select = new SimpleCommand(() => SelectedEnvironment = DisplayedEnvironment);
        Deselect = new SimpleCommand(() => SelectedEnvironment = null);

        // Rewrites the configuration once, so paths whose files failed to load are dropped from
        // it, together with a selection that matches none of the loaded entries.
        SaveConfiguration();


        Settings.SettingsDto? LoadSetting(string environmentPath)
        {
            try
            {
                return JsonConvert.DeserializeObject<Settings.SettingsDto>(fileSystem.ReadAllText(environmentPath)) ?? throw new Exception("Deserialization failed.");
            }
            catch (Exception exception)
            {
                // Logged and turned into null rather than thrown, so one bad file does not stop
                // the rest from loading.
                logger.Error("Could not load/create hidden menu settings file '{Filename}': {Exception}", environmentPath, exception);
                return null;
            }
        }

        ObservableCollection<IHiddenMenuEnvironmentFileCustomViewModel> LoadViewModels()
        {
            var result = new ObservableCollection<IHiddenMenuEnvironmentFileCustomViewModel>();

            foreach (var environmentPath in configuration.EnvironmentPaths)
            {

                SettingsDto? settings = LoadSetting(environmentPath);
                if (settings != null)
                    result.Add(this.hiddenMenuSettingsFileViewModelFactory(environmentPath, settings));
            }
            return result;
        }

        void Add_Executed()
        {
            // The dialog opens in the hidden menu folder, filtered to .settings.json. Paths
            // already in the list are not checked, so adding one again makes a second entry.
            var path = displayChooseFileDialog.Show([".settings.json"], "Add new settings from …",
                appSpecificPaths.HiddenMenuFolder);

            if (path == null || string.IsNullOrEmpty(path)) return;

            try
            {
                var viewModel = hiddenMenuSettingsFileViewModelFactory(path,
                    JsonConvert.DeserializeObject<Settings.SettingsDto>(fileSystem.ReadAllText(path)) ??
                    throw new Exception("Deserialization failed."));

                // Adding to the backing collection raises the collection change that saves the
                // configuration.
                environments.Add(viewModel);

                DisplayedEnvironment = viewModel;
            }
            catch (Exception e)
            {
                logger.Info("Could not deserialize settings file {File}: {Exception}", path, e);
                // Logged and then rethrown, so the failure leaves the command instead of becoming
                // a notification.
                throw;
            }
        }

        void Remove_Executed()
        {
            if (DisplayedEnvironment == null)
            {
                return;
            }

            // The index is taken before removal so the entry that slides into that slot is shown
            // next. Removing index 1 of three shows the former third; removing the last entry
            // leaves Count equal to index, so null is shown.
            var index = environments.IndexOf(DisplayedEnvironment);

            // Only the list entry goes; the file stays on disk. If this was the selection, the
            // save triggered here writes no selected path unless another entry shares its path.
            environments.Remove(DisplayedEnvironment);
            DisplayedEnvironment = environments.Count > index ? environments[index] : null;
        }

        void Delete_Executed()
        {
            if (DisplayedEnvironment == null)
            {
                return;
            }

            // Captured first, because DisplayedEnvironment is reassigned below while the removed
            // entry's file path is still needed.
            IHiddenMenuEnvironmentFileCustomViewModel environment = DisplayedEnvironment;
            var index = environments.IndexOf(DisplayedEnvironment);

            // The entry leaves the list before deletion is tried, so it stays out of the list even
            // when the file cannot be deleted.
            environments.Remove(environment);
            DisplayedEnvironment = environments.Count > index ? environments[index] : null;

            try
            {
                fileSystem.DeleteFile(environment.FilePath);
            }
            catch (Exception)
            {
                InformUserAboutError($"Failed to delete environment file {environment.FilePath}.");
            }
        }

        //Copy individual settings
        void Copy_Executed()
        {
            var environmentToCopy = DisplayedEnvironment;

            if (environmentToCopy == null)
            {
                InformUserAboutError("No environment config file selected!");
                return;
            }

            var path = displaySaveFileDialog.Show("Copy settings to …", "Text documents", ".settings.json",
                new FileInfo(environmentToCopy.FilePath).DirectoryName!,
                null);

            if (path == null)
            {
                InformUserAboutError("No environment config file selected!");
                return;
            }

            try
            {
                // The copy is read back from its new path to build the new entry; any failure to
                // copy, read or parse becomes one notification.
                fileSystem.CopyFile(environmentToCopy.FilePath, path);

                var viewModel = hiddenMenuSettingsFileViewModelFactory(path,
                    JsonConvert.DeserializeObject<SettingsDto>(fileSystem.ReadAllText(path)) ??
                    throw new Exception("Deserialization failed."));

                environments.Add(viewModel);

                DisplayedEnvironment = viewModel;
            }
            catch (Exception)
            {
                InformUserAboutError("Copying config file failed!");
            }

        }
    }

    private void InformUserAboutError(string errorText)
    {
        eventPublisher.Publish(new Notification(errorText));
    }

    private void SaveConfiguration()
    {
        try
        {
            var environments = Environments.Select(e => e.FilePath).ToList();
            // The selected path is kept only while it is still in the list. With a.json selected
            // and the list reduced to b.json, null is saved. A null selection looks up the empty
            // string instead.
            configuration = new CustomEnvironmentConfiguration(environments.Contains(SelectedEnvironment?.FilePath ?? "") ? SelectedEnvironment?.FilePath : null, environments);
            fileSystem.WriteAllText(appSpecificPaths.HiddenMenuEnvironmentConfigFile,
                JsonConvert.SerializeObject(configuration, Formatting.Indented));
        }
        catch (Exception)
        {
            InformUserAboutError($"[{nameof(HiddenMenuEnvironmentViewModel)}] Failed to save environment configuration.");
        }
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
