/*
 * Maps translation history items to LiteDB documents in a per-user database file and recovers from
 * a database that cannot be opened. The public constructor derives the file path from the user id.
 * Open retries once on a fresh file after deleting the old file and its journal. The mapping
 * methods convert between TranslationHistoryItem and its DTO for the base class.
 */
using DeepL.Models.App;
using DeepL.Models.TranslationHistory;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using LiteDB;

namespace DeepL.Persistence.TranslationHistory;

// One database file per user (named by the hashed user id) in the app data's TranslationHistory folder.
internal sealed class TranslationHistoryDatabaseRepository : DatabaseRepository<TranslationHistoryItemDto, TranslationHistoryItem>,
    ITranslationHistoryDatabaseRepository, ITransient
{
    public const string DirectoryName = "TranslationHistory";

    private readonly string databaseFile;

    public required ILogger Logger { get; init; }
    public required IFileSystem FileSystem { get; init; }

    public TranslationHistoryDatabaseRepository(Guid userId, IAppSpecificPaths appSpecificPaths)
        : this(GetDatabaseFile(userId, appSpecificPaths))
    {
    }

    private TranslationHistoryDatabaseRepository(string databaseFile)
        : base(databaseFile)
    {
        this.databaseFile = databaseFile;
    }

    public static string GetDatabaseFile(Guid userId, IAppSpecificPaths appSpecificPaths)
        => Path.Combine(appSpecificPaths.DeepLAppDataDirectory, DirectoryName, $"{userId.GetHashedUserId()}.db");

    // A damaged history file is dropped and a new one begun, so the history keeps working.
    public override void Open()
    {
        try
        {
            base.Open();
        }
        // (a file another process holds open is not damaged: that error goes to the caller)
        catch (Exception e) when (e is not IOException and not UnauthorizedAccessException)
        {
            Logger.Warning("Could not open the translation history database, starting a new one: {Exception}", e);
            // Both deletes go through TryDeleteFile; for a file named history.db the journal
            // deleted next is history-log.db in the same folder.
            FileSystem.TryDeleteFile(databaseFile);
            // LiteDB's journal beside it: "<name>-log<extension>"
            FileSystem.TryDeleteFile(Path.Combine(Path.GetDirectoryName(databaseFile)!,
                $"{Path.GetFileNameWithoutExtension(databaseFile)}-log{Path.GetExtension(databaseFile)}"));
            // This second open is not guarded: if it fails too, its exception reaches the caller.
            base.Open();
        }
    }

    protected override TranslationHistoryItemDto ToDto(TranslationHistoryItem model) =>
        new()
        {
            Id = model.Id,
            UserId = model.UserId,
            Timestamp = model.Timestamp,
            SourceLanguage = model.SourceLanguage,
            SourceText = model.SourceText,
            SourceTextLength = model.SourceTextLength,
            TargetLanguage = model.TargetLanguage,
            TargetText = model.TargetText,
            TargetTextLength = model.TargetTextLength,
            Payload = model.Payload,
        };

    /// <summary>
    /// The constructor takes its values by position, in an order that differs from the DTO's
    /// properties; keep this list aligned with the constructor when either changes.
    /// </summary>
    protected override TranslationHistoryItem ToModel(TranslationHistoryItemDto dto) =>
        new(dto.Id, dto.Timestamp, dto.SourceLanguage, dto.SourceText, dto.TargetLanguage, dto.TargetText, dto.Payload,
            dto.SourceTextLength, dto.TargetTextLength, dto.UserId);

    /// <summary>
    /// Uses the same Guid that [BsonId] marks on the DTO, so Insert, Delete and Upsert address the
    /// document's _id.
    /// </summary>
    protected override BsonValue GetId(TranslationHistoryItemDto dto) => new(dto.Id);
}
