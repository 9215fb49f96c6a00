using System;
using DeepL.Models.Configuration;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Program;
using Xunit;

namespace DeepL.Tests.Models;

public class AppConfigurationStoragesTests
{
    /// <summary>
    /// This storage answers "local" for every setting, so it is the fallback when no other source
    /// has a value.
    /// </summary>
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
    public void EnvironmentBeatsCommandLineWhichBeatsLocalStorage()
    {
        // Environment variables are process-wide, so this one is cleared in finally to keep other
        // tests from seeing it.
        Environment.SetEnvironmentVariable("DEEPL_APP_PROXY_HOST", "127.0.0.2");
        try
        {
            var environment = new EnvironmentAppConfigurationStorage(new EnvironmentVariableManager(NullLogger.Instance));
            var cli = new CliAppConfigurationStorage(new ProgramArguments(["--config:proxy.host=127.0.0.3", "--config:proxy.port=3128"]));
            var local = new LocalSettings();
            var storages = new AppConfigurationStorages(
                new AppConfigurationStoragesProvider { Storages = [local, cli, environment] },
                new AppConfigurationSourcePriority());

            Assert.Equal("127.0.0.2", storages.GetStorageForSetting("proxy.host")!.GetValue("proxy.host"));
            // The port is only on the command line, so that storage wins over local and gives the
            // text "3128".
            Assert.Equal("3128", storages.GetStorageForSetting("proxy.port")!.GetValue("proxy.port"));
            // Neither the environment nor the command line sets the user name, so local settings
            // answer.
            Assert.Same(local, storages.GetStorageForSetting("proxy.username"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("DEEPL_APP_PROXY_HOST", null);
        }
    }
}
