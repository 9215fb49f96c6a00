/*
 * Wraps one LiteDB file whose single collection, named after the DTO type, stores models converted
 * by the subclass's ToDto, ToModel and GetId. The database opens lazily on the first operation
 * and, after Dispose, opens again on the next one.
 */
using LiteDB;

namespace DeepL.Persistence;

// A LiteDB database file holding one collection of TDto, read and written as TModel.
public abstract class DatabaseRepository<TDto, TModel> : IDatabaseRepository<TModel>
{
    private readonly string databaseFile;
    private readonly object databaseLock = new();
    private LiteDatabase? database;

    protected DatabaseRepository(string databaseFile)
    {
        this.databaseFile = databaseFile;
    }

    // Handed in by the container after construction.
    public DeepL.Utilities.Logging.ILogger? Logger { get; set; }

    public DeepL.Utilities.FileSystem.IFileSystem? FileSystem { get; set; }

    protected abstract TDto ToDto(TModel model);

    protected abstract TModel ToModel(TDto dto);

    protected abstract BsonValue GetId(TDto dto);

    private ILiteCollection<TDto> Collection
    {
        get
        {
            Open();
            // For example, TranslationHistoryItemDto documents live in a collection of that name.
            return database!.GetCollection<TDto>(typeof(TDto).Name);
        }
    }

    public virtual void Open()
    {
        lock (databaseLock)
        {
            if (database is not null)
            {
                return;
            }

            var directory = Path.GetDirectoryName(databaseFile);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Assigned only after the constructor returns, so a failed open leaves database null
            // and the next call tries again.
            database = new LiteDatabase(new ConnectionString { Filename = databaseFile, Connection = ConnectionType.Direct });
        }
    }

    /// <summary>
    /// ToList reads every document at once instead of returning a lazy cursor over the database.
    /// </summary>
    public IEnumerable<TModel> SelectAll() => Collection.FindAll().Select(ToModel).ToList();

    public void Insert(TModel model)
    {
        var dto = ToDto(model);
        // The key comes from GetId rather than an automatic id, so it stays the model's own.
        Collection.Insert(GetId(dto), dto);
    }

    public void Update(TModel model)
    {
        var dto = ToDto(model);
        Collection.Update(GetId(dto), dto);
    }

    public void Upsert(TModel model)
    {
        var dto = ToDto(model);
        Collection.Upsert(GetId(dto), dto);
    }

    public void Delete(TModel model) => Collection.Delete(GetId(ToDto(model)));

    public void DeleteMany(IEnumerable<TModel> models)
    {
        // Looks up the collection once, then deletes each model's id; an empty sequence deletes
        // nothing.
        var collection = Collection;
        foreach (var model in models)
        {
            collection.Delete(GetId(ToDto(model)));
        }
    }

    // In journal mode the deletion is also written from the log into the data file at once.
    public void DeleteAll(bool isJournalMode)
    {
        Collection.DeleteAll();
        if (isJournalMode)
        {
            // Collection has already opened the database, so it is not null here.
            database!.Checkpoint();
        }
    }

    public void Dispose()
    {
        lock (databaseLock)
        {
            database?.Dispose();
            database = null;
        }
    }
}
