using DeepL.Models.Configuration;
using DeepL.Utilities.Program;
using Xunit;

namespace DeepL.Tests.Models;

public class AppConfigurationStoragesTests
{
    private sealed class LocalSettings : IAppConfigurationStorage
    {
        public AppConfigurationSource Source => AppConfigurationSource.LocalSettings;
        public bool CanEditValues => true;
        public object? GetValue(string settingName) => "local";
        public bool IsResponsible(string settingName) => true;
        public bool SetValue(string settingName, object? value) => true;
        public bool ClearValue(string settingName) => true;
    }

    [Fact]
    public void CommandLineConfigWinsOverLocalStorageOnlyForTheSettingsItNames()
    {
        var cli = new CliAppConfigurationStorage(new ProgramArguments(["--config:proxy.address=http://127.0.0.1:3128"]));
        var local = new LocalSettings();
        var storages = new AppConfigurationStorages(
            new AppConfigurationStoragesProvider { Storages = [local, cli] },
            new AppConfigurationSourcePriority());

        var proxyStorage = storages.GetStorageForSetting("proxy.address");
        Assert.Same(cli, proxyStorage);
        Assert.Equal("http://127.0.0.1:3128", proxyStorage!.GetValue("proxy.address"));
        Assert.Same(local, storages.GetStorageForSetting("proxy.user"));
    }
}
