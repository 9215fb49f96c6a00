using DeepL.Models.App;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;

namespace DeepL.Models.InstanceId;

// Keeps the installation's id in the user's registry (HKCU\SOFTWARE\DeepL, value "ID"). The first read creates
// and stores one if none is there; a registry that cannot be read or written leaves an id for this run only.
internal sealed class InstanceIdRepository : IInstanceIdRepository, IContainerInstance
{
    private readonly IRegistryKeyInfo registryKeyInfo;
    private readonly ILogger logger;
    private readonly object idLock = new();

    private Guid? id;
    private bool createdOnThisRun;

    // appInfo: passed by the container (AppInfo itself reads the id from here); not needed to keep the id.
    public InstanceIdRepository(IRegistryManager registryManager, ILogger logger, Lazy<IAppInfo> appInfo)
    {
        registryKeyInfo = registryManager.Get(RegistryNames.RegistryBaseKey, RegistrySpace.CurrentUser);
        this.logger = logger;
    }

    public Guid Id
    {
        get
        {
            lock (idLock)
            {
                return id ??= ReadOrCreate();
            }
        }
    }

    public bool CreatedOnThisRun
    {
        get
        {
            lock (idLock)
            {
                id ??= ReadOrCreate();
                return createdOnThisRun;
            }
        }
    }

    // Deletes the stored id; the next read creates a new one, as on a first start.
    public void Reset()
    {
        lock (idLock)
        {
            try
            {
                var key = registryKeyInfo.CreateOrOpenKey();
                if (key.HasValue(RegistryNames.RegistryIdValueName))
                {
                    key.DeleteValue(RegistryNames.RegistryIdValueName);
                }
            }
            catch (Exception exception)
            {
                logger.Warning("Could not delete the instance id: {Exception}", exception);
            }

            id = null;
            createdOnThisRun = false;
        }
    }

    private Guid ReadOrCreate()
    {
        if (TryRead() is { } storedId)
        {
            return storedId;
        }

        var newId = Guid.NewGuid();
        createdOnThisRun = true;
        try
        {
            registryKeyInfo.CreateOrOpenKey().SetValue(RegistryNames.RegistryIdValueName, newId.ToString());
            logger.Info("Created instance id {InstanceId}", newId);
        }
        catch (Exception exception)
        {
            logger.Warning("Could not store the new instance id: {Exception}", exception);
        }

        return newId;
    }

    private Guid? TryRead()
    {
        try
        {
            return registryKeyInfo.CreateOrOpenKey().TryGetValue(RegistryNames.RegistryIdValueName, out var value)
                   && Guid.TryParse(value?.ToString(), out var storedId)
                ? storedId
                : null;
        }
        catch (Exception exception)
        {
            logger.Warning("Could not read the instance id: {Exception}", exception);
            return null;
        }
    }
}
