/*
 * Edits one environment settings file through a record held in memory: each property reads from
 * the current SettingsDto, and each setter passes Setter a with-expression that builds a changed
 * copy. Setter swaps in that copy, rewrites the whole file at filePath as indented JSON, and
 * raises PropertyChanged for the property that made the call. The file name is read once at
 * construction for display. The object depends only on the path, the starting settings and the
 * injected file system and logger.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Settings;
using Newtonsoft.Json;

namespace DeepL.ViewModels.HiddenMenu;

[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
public class HiddenMenuEnvironmentFileCustomViewModel : ViewModelBase, IHiddenMenuEnvironmentFileCustomViewModel
{
    private readonly string filePath;
    private readonly ILogger logger;
    private readonly IFileSystem fileSystem;
    /// <summary>
    /// Replaced, never mutated, on each property set; the current copy is what every getter reads
    /// and what Setter serialises in full.
    /// </summary>
    private SettingsDto settings;

    public string Server
    {
        get => settings.Server;
        set => Setter(s => s with { Server = value });
    }

    public string SentryDsn
    {
        get => settings.SentryDSN;
        set => Setter(s => s with { SentryDSN = value });
    }


    public string SentryEnvironment
    {
        get => settings.SentryEnvironment;
        set => Setter(s => s with { SentryEnvironment = value });
    }

    public string OidcRedirectRoute
    {
        get => settings.OidcRedirectRoute;
        set => Setter(s => s with { OidcRedirectRoute = value });
    }

    public string OidcDiscoveryRoute
    {
        get => settings.OidcDiscoveryRoute;
        set => Setter(s => s with { OidcDiscoveryRoute = value });
    }

    public string SupportRoute
    {
        get => settings.SupportRoute;
        set => Setter(s => s with { SupportRoute = value });
    }

    public string Address
    {
        get => settings.Address;
        set => Setter(s => s with { Address = value });
    }

    public string AddressFull
    {
        get => settings.AddressFull;
        set => Setter(s => s with { AddressFull = value });
    }

    public string WriteAddressFull
    {
        get => settings.WriteAddressFull;
        set => Setter( s => s with {WriteAddressFull = value});
    }

    public string DocTransAddressFull { get => settings.DocTransAddressFull; set => Setter(s => s with {DocTransAddressFull = value}); }

    public string AccountServiceRoute
    {
        get => settings.AccountServiceRoute;
        set => Setter(s => s with { AccountServiceRoute = value });
    }

    public string DocTransRoute
    {
        get => settings.DocTransRoute;
        set => Setter(s => s with { DocTransRoute = value });
    }

    public string DocTransProRoute
    {
        get => settings.DocTransProRoute;
        set => Setter(s => s with { DocTransProRoute = value });
    }

    public string StatisticsRoute
    {
        get => settings.StatisticsRoute;
        set => Setter(s => s with { StatisticsRoute = value });
    }

    public string AbExperimentationRoute
    {
        get => settings.ABExperimentationRoute;
        set => Setter(s => s with { ABExperimentationRoute = value });
    }

    public bool AbExperimentationExplicitCertificates
    {
        get => settings.ABExperimentationExplicitCertificates;
        set => Setter(s => s with {ABExperimentationExplicitCertificates = value});
    }

    public string TextTranslationRoute
    {
        get => settings.TextTranslationRoute;
        set => Setter(s => s with { TextTranslationRoute = value });
    }

    public string SavedTranslationsRoute
    {
        get => settings.SavedTranslationsRoute;
        set => Setter(s => s with { SavedTranslationsRoute = value });
    }

    public string TextTranslationProRoute
    {
        get => settings.TextTranslationProRoute;
        set => Setter(s => s with { TextTranslationProRoute = value });
    }

    public string GlossaryRoute
    {
        get => settings.GlossaryRoute;
        set => Setter(s => s with { GlossaryRoute = value });
    }

    public string TelemetryRoute
    {
        get => settings.TelemetryRoute;
        set => Setter(s => s with { TelemetryRoute = value });
    }

    public string WriteRoute { get => settings.WriteRoute; set =>
        Setter(s => s with { WriteRoute = value });
    }

    public string WriteProRoute { get => settings.WriteProRoute; set => Setter( s=> s with { WriteProRoute = value});
    }

    public string ItaOneShotRoute { get => settings.ItaOneShotRoute; set => Setter(s => s with { ItaOneShotRoute =value });
    }

    public string ItaOneShotProRoute { get => settings.ItaOneShotProRoute; set =>
        Setter(s => s with { ItaOneShotProRoute =value});
    }

    public string RegionalizedOneShotRoute {
        get => settings.RegionalizedOneShotRoute;
        set => Setter(s => s with {  RegionalizedOneShotRoute =value});
    }

    public string VoiceRoute
    {
        get => settings.VoiceRoute;
        set => Setter(s => s with { VoiceRoute = value });
    }

    public int Version
    {
        get => settings.Version;
        set => Setter(s => s with { Version = value });
    }

    public string Color
    {
        get => settings.Color;
        set => Setter(s => s with { Color = value });
    }

    /// <summary>
    /// Set once in the constructor. It is empty when the file was missing at that moment, and it is
    /// not refreshed if the file appears later.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// For C:\envs\dev.settings.json this gives dev.settings.json (C:\envs\dev.settings.json), or
    /// just a space and the bracketed path when Name is empty.
    /// </summary>
    public string DisplayName => $"{Name} ({FilePath})";

    public string FilePath => filePath;

    public HiddenMenuEnvironmentFileCustomViewModel(string filePath, SettingsDto settings, ILogger logger, IFileSystem fileSystem)
    {
        this.filePath = filePath;
        this.settings = settings;
        this.logger = logger;
        this.fileSystem = fileSystem;

        // FileInfo.Name gives the file name with its extension but without the folder.
        Name = this.fileSystem.IsFileExists(this.filePath) ? new FileInfo(this.filePath).Name : "";
    }

    /// <summary>
    /// callerMemberName is filled in where each property setter calls Setter, not inside the
    /// lambda, so it carries that property's name, e.g. Server for the Server setter.
    /// </summary>
    private void Setter(Func<SettingsDto, SettingsDto> change, [CallerMemberName] string callerMemberName = "")
    {
        // The in-memory value changes before the write, so it stays changed even if saving fails.
        // Setting the same value again still rewrites the file, since nothing compares old and
        // new.
        settings = change(settings);
        try
        {
            // The whole record is written, not just the changed field, so after a successful write
            // the file holds every current property value.
            fileSystem.WriteAllText(filePath, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }
        catch (Exception) { logger.Warning($"[{nameof(HiddenMenuEnvironmentFileCustomViewModel)}] Couldn't write to {filePath}."); }

        // Raised whether or not the write succeeded; a failed write shows only as a logged
        // warning.
        RaisePropertyChanged(callerMemberName);
    }
}
