/*
 * Reads and writes environment variables in the process, user or machine scope, converting a local
 * target enum to the system one and turning any failure into a log entry instead of an exception.
 * Security exceptions are logged as warnings and all others as errors, and a failed read returns
 * null, the same result as an unset variable.
 */
using System;
using System.Security;
using DeepL.Utilities.Logging;
using SysEnvTarget = global::System.EnvironmentVariableTarget;

namespace DeepL.Utilities.Environment;

public enum EnvironmentVariableTarget
{
    Process,
    User,
    Machine
}

public interface IEnvironmentVariableManager
{
    void SetEnvironmentVariable(string key, string value, EnvironmentVariableTarget target = EnvironmentVariableTarget.Process);
    string? GetEnvironmentVariable(string key, EnvironmentVariableTarget target = EnvironmentVariableTarget.Process);
}

public class EnvironmentVariableManager : IEnvironmentVariableManager
{
    private readonly ILogger logger;

    public EnvironmentVariableManager(ILogger logger) => this.logger = logger;

    public void SetEnvironmentVariable(
        string key, string value, EnvironmentVariableTarget target = EnvironmentVariableTarget.Process)
    {
        // SecurityException is caught before the general Exception clause so it gets the warning
        // level; C# rejects the reverse order.
        try
        {
            System.Environment.SetEnvironmentVariable(key, value, ToSystemEnvironmentTarget(target));
        }
        catch (SecurityException e)
        {
            logger.Warning("Could not set environment variable {Name}: {Exception}", key, e);
        }
        catch (Exception e)
        {
            logger.Error("Could not set environment variable {Name}: {Exception}", key, e);
        }
    }

    public string? GetEnvironmentVariable(
        string key, EnvironmentVariableTarget target = EnvironmentVariableTarget.Process)
    {
        try
        {
            return System.Environment.GetEnvironmentVariable(key, ToSystemEnvironmentTarget(target));
        }
        catch (SecurityException e)
        {
            logger.Warning("Could not get environment variable {Name}: {Exception}", key, e);
        }
        catch (Exception e)
        {
            logger.Error("Could not get environment variable {Name}: {Exception}", key, e);
        }

        return null;
    }

    /// <summary>
    /// Any value outside the three named members, such as a cast integer, falls back to Process
    /// scope.
    /// </summary>
    private static SysEnvTarget ToSystemEnvironmentTarget(EnvironmentVariableTarget target) => target switch
    {
        EnvironmentVariableTarget.User    => SysEnvTarget.User,
        EnvironmentVariableTarget.Machine => SysEnvTarget.Machine,
        _                                 => SysEnvTarget.Process,
    };
}
