/*
 * Backs the about screen. It exposes the app version and copies it to the clipboard with a
 * notification. Through ProcessHelper it opens either License.html, bundled next to the
 * executable, or the selected license's URL. License entries are read once in the constructor from
 * License.json, and only when the hidden menu is available. Any loading failure yields an empty
 * list, which also turns ShowLicenses off.
 */
using DeepL.Models.App;
using DeepL.Models.Browser;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Process;
using DeepL.ViewModels.About.Licenses;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Notifications;
using Newtonsoft.Json;
using System.Windows.Input;
using DeepL.ViewModels.Helper;

using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.About;

internal class AboutViewModel : ViewModelBase, IAboutViewModel, IContainerInstance
{
    private static readonly string licenseName = "License.html";
    private static readonly string licenseJsonName = "License.json";

    private readonly IAppSpecificPaths appSpecificPaths;
    private readonly IFileSystem fileSystem;
    
    private ILicenseViewModel selectedLicense;

    public string Version { get; }
    public ILicenseViewModel[] Licenses { get; }
    public ILicenseViewModel SelectedLicense
    {
        get => selectedLicense;
        // The setter notifies bindings; ShowCurrentLicenseUrl reads the selection only when it is
        // invoked.
        set => SetAndRaisePropertyChanged(ref selectedLicense, value);
    }
    public bool ShowLicenses { get; }
    public ICommand OpenLicenseCommand { get; }

    public ICommand OpenCurrentLicenseUrlCommand { get; }

    public ICommand CopyAppVersionCommand { get; }
    
    /// <summary>
    /// This is set by an object initializer after construction; the commands read it only when
    /// executed, never in the constructor.
    /// </summary>
    public required IProcessHelper ProcessHelper { get; init; }

    public AboutViewModel(
        IAppInfo versionInfo,
        IAppSpecificPaths appSpecificPaths,
        IFileSystem fileSystem,
        IHiddenMenuAvailable hiddenMenuAvailable,
        Func<DisplayedLicense, string, ILicenseViewModel> licenseViewModelFactory,
        IClipboardWriter clipboardWriter,
        IEventPublisher eventPublisher,
        ICurrentTextsViewModel currentTextsViewModel
    )
    {
        this.appSpecificPaths = appSpecificPaths;
        this.fileSystem = fileSystem;

        OpenLicenseCommand = new SimpleCommand(ShowLicenseInBrowser);
        OpenCurrentLicenseUrlCommand = new SimpleCommand(ShowCurrentLicenseUrl);
        // The lambda reads Version at execution time, so assigning Version after the command is
        // created still works. A null or empty version copies nothing and publishes no
        // notification.
        CopyAppVersionCommand = new SimpleAsyncCommand(
            async () =>
            {
                if(string.IsNullOrEmpty(Version) is false)
                {
                    await clipboardWriter.WriteTextToClipboardAsync(Version);
                    eventPublisher.Publish(new Notification(currentTextsViewModel.CurrentTexts.app_version_copied));
                }
            }
        );

        Version = versionInfo.SemanticVersion;
        // When the hidden menu is unavailable, the list stays empty and ShowLicenses is false.
        Licenses = hiddenMenuAvailable.IsHiddenMenuAvailable
            ? LoadLicenses(licenseViewModelFactory)
            : [];
        ShowLicenses = Licenses.Any();
    }

    private void ShowCurrentLicenseUrl()
    {
        var url = SelectedLicense?.LicenseUrl;
        // A null selection, a null URL or a relative or malformed string is ignored silently; only
        // absolute URIs are opened.
        if(url is not null && Uri.TryCreate(url, UriKind.Absolute, out var uri))
        {
            ProcessHelper.OpenExternalWebsite(uri);
        }
    }

    private void ShowLicenseInBrowser()
    {
        var licenseFullPath = Path.Combine(appSpecificPaths.ExecutableDirectory, licenseName);
        // If License.html is missing, the command does nothing.
        if(fileSystem.IsFileExists(licenseFullPath))
        {
            // UriBuilder turns the local path into a file-scheme URI so it opens like a website.
            var uri = new UriBuilder { Scheme = Uri.UriSchemeFile, Path = licenseFullPath }.Uri;
            ProcessHelper.OpenExternalWebsite(uri);
        }
    }

    private ILicenseViewModel[] LoadLicenses(Func<DisplayedLicense, string, ILicenseViewModel> licenseViewModelFactory)
    {
        try
        {
            var path = Path.Combine(appSpecificPaths.ExecutableDirectory, licenseJsonName);
            var content = fileSystem.ReadAllText(path);
            var licenses = JsonConvert.DeserializeObject<DisplayedLicenseList>(content);

            // Each entry's text is looked up by LicenseTextIndex. A null document gives an empty
            // array, while an unknown index or a missing Licenses array throws into the catch.
            return licenses?.Licenses
                .Select(l => licenseViewModelFactory(l, licenses.Texts[l.LicenseTextIndex]))
                .ToArray() ?? [];
        }
        catch(Exception)
        {
            // Any read, parse or lookup error drops every license instead of showing a partial
            // list.
            return [];
        }
    }
}

/// <summary>
/// The bindable surface; SelectedLicense is its only settable member.
/// </summary>
public interface IAboutViewModel
{
    public string Version { get; }
    public ICommand OpenLicenseCommand { get; }
    public ICommand OpenCurrentLicenseUrlCommand { get; }
    public ILicenseViewModel[] Licenses { get; }
    public ILicenseViewModel SelectedLicense { get; set; }
    public bool ShowLicenses { get; }
    public ICommand CopyAppVersionCommand { get; }
}
