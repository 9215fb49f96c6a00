/*
 * Hands out key descriptors by name and registry space, current user by default, opens a space's
 * root key, and releases held keys on disposal.
 */
using System;
using System.Collections.Generic;

namespace DeepL.Utilities.Registry;

public interface IRegistryManager : IDisposable
{
    IEnumerable<IRegistryKeyInfo> All { get; }
    IRegistryKeyInfo Get(string name, RegistrySpace space = RegistrySpace.CurrentUser);

    void Remove(string name, RegistrySpace space = RegistrySpace.CurrentUser);

    IRegistryKey OpenRegistrySpaceKey(RegistrySpace space);
}
