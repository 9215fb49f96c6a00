/*
 * Keeps one key descriptor per space and name pair, creating it through the injected factory on
 * the first Get and returning that same instance afterwards. Descriptors use the static hive map
 * to resolve their space to a Win32 root key. Dispose closes every descriptor still in the cache.
 */
using System;
using System.Collections.Generic;
using DeepL.Utilities.DI;
using AqWin32 = Microsoft.Win32;

namespace DeepL.Utilities.Registry;

internal sealed class RegistryManager : IRegistryManager, IContainerInstance
{
    /// <summary>
    /// Maps each space to its Win32 hive root; aliases such as User resolve here as well because
    /// they share enum values.
    /// </summary>
    public static readonly IReadOnlyDictionary<RegistrySpace, AqWin32.RegistryKey> SpaceRegistryKeys
        = new Dictionary<RegistrySpace, AqWin32.RegistryKey>
        {
            [RegistrySpace.CurrentUser] = AqWin32.Registry.CurrentUser,
            [RegistrySpace.LocalMachine] = AqWin32.Registry.LocalMachine,
        };


    public IEnumerable<IRegistryKeyInfo> All => registryKeyInfos.Values;

    private readonly Func<AqWin32.RegistryKey, IRegistryKey> registryKeyFactory;
    private readonly Func<RegistrySpace, string, IRegistryKeyInfo> registryKeyInfoFactory;
    /// <summary>
    /// Tuple keys compare by value with ordinary string equality, so names that differ only in case
    /// become separate entries.
    /// </summary>
    private readonly IDictionary<Tuple<RegistrySpace, string>, IRegistryKeyInfo> registryKeyInfos = new Dictionary<Tuple<RegistrySpace, string>, IRegistryKeyInfo>();

    public RegistryManager(Func<AqWin32.RegistryKey, IRegistryKey> registryKeyFactory, Func<RegistrySpace, string, IRegistryKeyInfo> registryKeyInfoFactory)
    {
        this.registryKeyFactory = registryKeyFactory;
        this.registryKeyInfoFactory = registryKeyInfoFactory;
    }

    public IRegistryKeyInfo Get(string name, RegistrySpace space = RegistrySpace.CurrentUser)
    {
        var key = Tuple.Create(space, name);
        if (!registryKeyInfos.ContainsKey(key))
        {
            var registryKeyInfo = registryKeyInfoFactory(space, name);
            registryKeyInfos[key] = registryKeyInfo;
        }
        return registryKeyInfos[key];
    }

    public void Remove(string name, RegistrySpace space = RegistrySpace.CurrentUser)
    {
        var key = Tuple.Create(space, name);
        // Only forgets the descriptor; it neither closes its handle nor changes the registry.
        registryKeyInfos.Remove(key);
    }

    public IRegistryKey OpenRegistrySpaceKey(RegistrySpace space) => registryKeyFactory(SpaceRegistryKeys[space]);

    public void Dispose()
    {
        foreach (var registryKeyInfo in registryKeyInfos.Values)
        {
            registryKeyInfo.Close();
        }
    }
}
