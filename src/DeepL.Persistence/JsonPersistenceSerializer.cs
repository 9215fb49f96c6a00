/*
 * Serializes persisted values as indented JSON with Newtonsoft.Json, logging and skipping members
 * that fail to read. Both methods leave the caller's stream open, which RepositoryBase.Save needs
 * so it can copy its MemoryStream buffer afterwards.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using Newtonsoft.Json;

namespace DeepL.Persistence;

internal sealed class JsonPersistenceSerializer : ISerializer, IContainerInstance
{
    private readonly JsonSerializer serializer;

    public JsonPersistenceSerializer(ILogger logger)
    {
        // Replace builds new objects and collections from the file instead of adding to the
        // defaults a new instance already holds, so default list entries are not duplicated.
        serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            // A member that cannot be read keeps its default instead of losing the whole file
            Error = (_, args) =>
            {
                logger.Warning("Could not read persisted member {Path}: {Exception}", args.ErrorContext.Path, args.ErrorContext.Error);
                args.ErrorContext.Handled = true;
            },
        });
    }

    public void Serialize<T>(Stream stream, T value)
    {
        // Written as UTF-8 without a byte order mark; reading accepts either form.
        using var writer = new StreamWriter(stream, new UTF8Encoding(false), 1024, leaveOpen: true);
        serializer.Serialize(writer, value, typeof(T));
    }

    public T? Deserialize<T>(Stream stream)
    {
        using var reader = new StreamReader(stream, Encoding.UTF8, true, 1024, leaveOpen: true);
        using var jsonReader = new JsonTextReader(reader);
        return serializer.Deserialize<T>(jsonReader);
    }
}
