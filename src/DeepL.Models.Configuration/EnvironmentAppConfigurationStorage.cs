/*
 * Read-only storage that maps a setting name to a prefixed environment variable. It reads the
 * variable from the process, user and machine scopes in that order and takes the first one that is
 * set.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Environment;
using EnvironmentVariableTarget = DeepL.Utilities.Environment.EnvironmentVariableTarget;
using System.Linq;

namespace DeepL.Models.Configuration;

/// <summary>
/// App setting stored in environment variables, where the highest priority environment for the environment variable is taken
/// </summary>
internal class EnvironmentAppConfigurationStorage : IAppConfigurationStorage, IContainerInstance
{
    /// <summary>
    /// Every variable name starts with this prefix.
    /// </summary>
    private const string environmentVariablePrefix = "DEEPL_APP_";
        
    private readonly IEnvironmentVariableManager environmentVariableManager;

    /// <summary>
    /// Process wins over user, and user wins over machine.
    /// </summary>
    private static readonly EnvironmentVariableTarget[] environmentVariableTargetPriority =
    [
        EnvironmentVariableTarget.Process,
        EnvironmentVariableTarget.User,
        EnvironmentVariableTarget.Machine
    ];

    public AppConfigurationSource Source => AppConfigurationSource.Environment;
    public bool CanEditValues => false;

    public EnvironmentAppConfigurationStorage(IEnvironmentVariableManager environmentVariableManager)
    {
        this.environmentVariableManager = environmentVariableManager;
    }

    public object? GetValue(string settingName)
    {
        // Dots become underscores and letters become upper case, so "Api.Timeout" is read as
        // DEEPL_APP_API_TIMEOUT.
        var environmentVariableName = environmentVariablePrefix + settingName.Replace(".", "_").ToUpperInvariant();
        return GetEnvironmentVariableInPriority(environmentVariableName);
    }

    /// <summary>
    /// Responsibility means one of the scopes currently has the variable, so every check re-reads
    /// the environment.
    /// </summary>
    public bool IsResponsible(string settingName) => GetValue(settingName) is not null;

    public bool SetValue(string settingName, object? value)
    {
        // environment variables are readonly
        return false;
    }

    public bool ClearValue(string settingName)
    {
        // environment variables are readonly
        return false;
    }

    private string? GetEnvironmentVariableInPriority(string environmentVariableName)
    {
        // Select is lazy, so later scopes are queried only when earlier ones return null.
        return environmentVariableTargetPriority
            .Select(target => environmentVariableManager.GetEnvironmentVariable(environmentVariableName, target))
            .FirstOrDefault(value => value is not null);
    }
}
