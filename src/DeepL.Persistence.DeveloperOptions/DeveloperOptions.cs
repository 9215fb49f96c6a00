/*
 * Exposes developer-only settings as typed properties backed by one persisted record, and notifies
 * subscribers whenever a property is written. Every getter first checks whether the developer
 * options file exists on disk. If it does not, the getter returns a hard-coded fallback without
 * building the repository; otherwise it reads the repository's in-memory record. Every setter
 * writes into that record, saves the whole record and pushes a notification, without checking
 * whether the file exists.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Globalization;
using DeepL.Models.App;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;

namespace DeepL.Persistence.DeveloperOptions;

internal class DeveloperOptions : IReadDeveloperOptions, ISetDeveloperOptions, IContainerInstance
{
    /// <summary>
    /// Lazy so that the repository, which loads the file in its constructor, is built only on the
    /// first write or on the first read made while the file exists.
    /// </summary>
    private readonly Lazy<IDeveloperOptionsRepository> developerOptionsRepository;
    private readonly IAppSpecificPaths appSpecificPaths;
    private readonly IFileSystem fileSystem;
    private readonly ILogger logger;

    /// <summary>
    /// Fires once per property write, whether or not the value changed; this class only ever calls
    /// OnNext on it.
    /// </summary>
    private readonly ISubject<Unit> changesSubject = new Subject<Unit>();

    /// <summary>
    /// Exposed through AsObservable so that subscribers cannot push values into the subject
    /// themselves.
    /// </summary>
    public IObservable<Unit> ObserveChanges => changesSubject.AsObservable();

    public DeveloperOptions(
        Lazy<IDeveloperOptionsRepository> developerOptionsRepository,
        IAppSpecificPaths appSpecificPaths,
        ILogger logger,
        IFileSystem fileSystem
    )
    {
        this.developerOptionsRepository = developerOptionsRepository;
        this.appSpecificPaths = appSpecificPaths;
        this.fileSystem = fileSystem;
        this.logger = logger;
    }

    public System.Collections.Immutable.ImmutableList<Tuple<string, string>> TranslatorUrlQueryParameters
    {
        get => Getter(entity => entity.TranslatorUrlQuery, System.Collections.Immutable.ImmutableList<Tuple<string, string>>.Empty);
        set => Setter((entity, v) => entity.TranslatorUrlQuery = v, value);
    }

    public System.Collections.Immutable.ImmutableList<Tuple<string, string>> WriteUrlQueryParameters
    {
        get => Getter(entity => entity.WriteUrlQuery, System.Collections.Immutable.ImmutableList<Tuple<string, string>>.Empty);
        set => Setter((entity, v) => entity.WriteUrlQuery = v, value);
    }

    public System.Collections.Immutable.ImmutableList<Tuple<string, string>> DocTransUrlQueryParameters
    {
        get => Getter(entity => entity.DocTransUrlQuery, System.Collections.Immutable.ImmutableList<Tuple<string, string>>.Empty);
        set => Setter((entity, v) => entity.DocTransUrlQuery = v, value);
    }

    /// <summary>
    /// Stored by culture name. A missing name reads as null, and so does a name the runtime does
    /// not recognise, which is also logged. Setting null clears the stored name.
    /// </summary>
    public CultureInfo? Culture
    {
        get => Getter(
            entity =>
            {
                var cultureInfoName = entity.CultureName;
                return cultureInfoName is null ? null : GetCultureInfoOrNull(cultureInfoName);
            },
            null
        );
        set => Setter((entity, v) => entity.CultureName = v, value?.Name);
    }

    public bool GrpcDebugLogging
    {
        get => Getter(entity => entity.GrpcDebugLogging, false);
        set => Setter((entity, v) => entity.GrpcDebugLogging = v, value);
    }

    public bool ActivityDebugLogging
    {
        get => Getter(entity => entity.ActivityDebugLogging, false);
        set => Setter((entity, v) => entity.ActivityDebugLogging = v, value);
    }

    public string? BetaChannelRoute
    {
        get => Getter(entity => entity.BetaChannelRoute, "");
        set => Setter((entity, v) => entity.BetaChannelRoute = v, value!);
    }

    public string? JiraRoute
    {
        get => Getter(entity => entity.JiraRoute, "");
        set => Setter((entity, v) => entity.JiraRoute = v, value!);
    }

    /// <summary>
    /// The entity property is nullable, so the null-forgiving operator only quiets the compiler; a
    /// stored null is still returned as null.
    /// </summary>
    public string TestBrowserAuthentication
    {
        get => Getter(entity => entity.TestBrowserAuthentication, "")!;
        set => Setter((entity, v) => entity.TestBrowserAuthentication = v, value);
    }

    public string XDeepLOptions
    {
        get => Getter(entity => entity.XDeepLOptions, string.Empty);
        set => Setter((entity, val) => entity.XDeepLOptions = val, value);
    }

    public int TranslationHistoryMinItemCount
    {
        get => Getter(entity => entity.TranslationHistoryMinItemCount, 0);
        set => Setter((entity, val) => entity.TranslationHistoryMinItemCount = val, value);
    }

    public TimeSpan SessionIdUpdateInterval
    {
        get => Getter(
            entity => TimeSpan.FromMinutes(entity.SessionIdUpdateIntervalMinutes),
            TimeSpan.FromMinutes(30)
        );
        // The cast truncates toward zero. For example, 90 seconds is 1.5 minutes, which is stored
        // as 1 and read back as one minute.
        set => Setter((entity, val) => entity.SessionIdUpdateIntervalMinutes = (int)val.TotalMinutes, value);
    }

    public TimeSpan AbExperimentsUpdateInterval
    {
        // The 120-minute fallback equals the entity's default of 7200 seconds, so a missing file
        // and a fresh record give the same interval.
        get => Getter(entity => TimeSpan.FromSeconds(entity.AbExperimentsUpdateIntervalSeconds), TimeSpan.FromMinutes(120));
        // Fractions of a second are dropped by the cast, so 2.7 seconds is stored as 2.
        set => Setter((entity, val) => entity.AbExperimentsUpdateIntervalSeconds = (int)val.TotalSeconds, value);
    }

    public int QuickTranslateProMaxCharacterCount
    {
        get => Getter(entity => entity.QuickTranslateProMaxCharacterCount, 0);
        set => Setter((entity, val) => entity.QuickTranslateProMaxCharacterCount = val, value);
    }

    public int QuickWriteProMaxCharacterCount
    {
        get => Getter(entity => entity.QuickWriteProMaxCharacterCount, 0);
        set => Setter((entity, val) => entity.QuickWriteProMaxCharacterCount = val, value);
    }

    public bool UseInternalBrowserForOidc
    {
        get => Getter(entity => entity.UseInternalBrowserForOidc, false);
        set => Setter((entity, val) => entity.UseInternalBrowserForOidc = val, value);
    }

    public bool SimulateCefError
    {
        get => Getter(entity => entity.SimulateCefError, false);
        set => Setter((entity, val) => entity.SimulateCefError = val, value);
    }

    /// <summary>
    /// Checks the file on every call. If the file is deleted after the repository has loaded, reads
    /// fall back again, and the loaded record is ignored rather than cleared.
    /// </summary>
    private T Getter<T>(Func<DeveloperOptionsEntity, T> onExistingDevOptions, T fallback)
    {
        bool developerOptionsFileExists = fileSystem.IsFileExists(appSpecificPaths.DeveloperOptionsFile);
        return developerOptionsFileExists
            ? onExistingDevOptions(developerOptionsRepository.Value.Entity)
            : fallback;
    }

    /// <summary>
    /// The value is written before Save so that the saved record includes it, and subscribers are
    /// told only after saving. If Save throws, no notification is sent, but the in-memory record
    /// keeps the change.
    /// </summary>
    private void Setter<T>(Action<DeveloperOptionsEntity, T> setting, T value)
    {
        setting(developerOptionsRepository.Value.Entity, value);
        developerOptionsRepository.Value.Save();
        changesSubject.OnNextUnit();
    }

    /// <summary>
    /// CultureInfo.GetCultureInfo throws CultureNotFoundException for unknown names. That case is
    /// logged as a warning and turned into null, so a bad stored name does not throw out of the
    /// Culture getter.
    /// </summary>
    private CultureInfo? GetCultureInfoOrNull(string cultureInfoName)
    {
        try
        {
            return CultureInfo.GetCultureInfo(cultureInfoName);
        }
        catch (CultureNotFoundException e)
        {
            logger.Warning("Could not get culture from culturename '{Name}': {Exception}", [cultureInfoName, e]);
            return null;
        }
    }
}
