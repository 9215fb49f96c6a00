using DeepL.Utilities.Logging;

namespace DeepL.Persistence;

// A repository that keeps one entity in a file (serialized by ISerializer).
public abstract class RepositoryBase<T> : IRepository<T>
    where T : class
{
    private readonly IStreamProvider streamProvider;
    private readonly ISerializer serializer;
    private readonly ILogger logger;
    private readonly object ioLock = new();

    protected RepositoryBase(IStreamProvider streamProvider, ISerializer serializer, ILogger logger)
    {
        this.streamProvider = streamProvider;
        this.serializer = serializer;
        this.logger = logger;
    }

    public abstract T Entity { get; set; }

    // Replaces Entity with the stored one; keeps the current Entity when there is no file or it cannot be read.
    public void Load()
    {
        lock (ioLock)
        {
            if (!streamProvider.Exists)
            {
                return;
            }

            try
            {
                using var stream = streamProvider.OpenRead();
                var entity = serializer.Deserialize<T>(stream);
                if (entity is not null)
                {
                    Entity = entity;
                }
            }
            catch (Exception e)
            {
                logger.Error("Could not load {Type}: {Exception}", typeof(T).Name, e);
            }
        }
    }

    public void Save()
    {
        lock (ioLock)
        {
            try
            {
                // Serialized first, so a failure cannot leave a half-written file
                using var buffer = new MemoryStream();
                serializer.Serialize(buffer, Entity);
                using var stream = streamProvider.OpenWrite();
                buffer.WriteTo(stream);
            }
            catch (Exception e)
            {
                logger.Error("Could not save {Type}: {Exception}", typeof(T).Name, e);
            }
        }
    }
}
