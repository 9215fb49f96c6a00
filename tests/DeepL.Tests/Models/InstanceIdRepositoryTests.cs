using System;
using System.Collections.Generic;
using DeepL.Models.App;
using DeepL.Models.InstanceId;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;
using Xunit;

namespace DeepL.Tests.Models;

public class InstanceIdRepositoryTests
{
    [Fact]
    public void TheIdCreatedOnTheFirstRunIsReadByTheNextRun()
    {
        var registry = new InMemoryRegistry();

        var firstRun = new InstanceIdRepository(registry, NullLogger.Instance, new Lazy<IAppInfo>(() => null!));
        var firstId = firstRun.Id;
        var nextRun = new InstanceIdRepository(registry, NullLogger.Instance, new Lazy<IAppInfo>(() => null!));

        Assert.True(firstRun.CreatedOnThisRun);
        Assert.Equal(firstId, nextRun.Id);
        Assert.False(nextRun.CreatedOnThisRun);
    }

    // Stands in for the Windows registry: one key per name, values in memory.
    private sealed class InMemoryRegistry : IRegistryManager
    {
        private readonly Dictionary<string, KeyInfo> keys = new();
        public IEnumerable<IRegistryKeyInfo> All => keys.Values;
        public IRegistryKeyInfo Get(string name, RegistrySpace space = RegistrySpace.CurrentUser)
            => keys.TryGetValue(name, out var key) ? key : keys[name] = new KeyInfo(name, space);
        public void Remove(string name, RegistrySpace space = RegistrySpace.CurrentUser) => keys.Remove(name);
        public IRegistryKey OpenRegistrySpaceKey(RegistrySpace space) => throw new NotSupportedException();
        public void Dispose() { }

        private sealed class KeyInfo(string name, RegistrySpace space) : IRegistryKeyInfo
        {
            private Key? key;
            public string Name => name;
            public string FullName => name;
            public RegistrySpace RegistrySpace => space;
            public IRegistryKey OpenKey(bool readOnly) => key!;
            public IRegistryKey CreateOrOpenKey() => key ??= new Key();
            public void DeleteKey() => key = null;
            public void Close() { }
        }

        private sealed class Key : IRegistryKey
        {
            private readonly Dictionary<string, object> values = new();
            public void SetValue(string name, object value) => values[name] = value;
            public object GetValue(string name) => values[name];
            public bool HasValue(string name) => values.ContainsKey(name);
            public bool TryGetValue(string name, out object result) => values.TryGetValue(name, out result!);
            public void DeleteValue(string name) => values.Remove(name);
            public IRegistryKey CreateSubKey(string name) => throw new NotSupportedException();
            public IRegistryKey OpenSubKey(string name) => throw new NotSupportedException();
            public void DeleteSubKey(string name) => throw new NotSupportedException();
            public void Close() { }
        }
    }
}
