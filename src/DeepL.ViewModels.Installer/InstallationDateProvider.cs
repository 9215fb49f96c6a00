/*
 * Stores and reads an installation timestamp as an invariant-culture string under a fixed value
 * name in a current-user registry key, which the constructor resolves once. Reads, writes and the
 * existence check all catch and log exceptions instead of throwing. A missing, empty or unparsable
 * date comes back as DateTimeOffset.MinValue.
 */
using System;
using System.Globalization;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;

namespace DeepL.ViewModels.Installer;

public interface IInstallationDateProvider
{
    DateTimeOffset InstallationDate { get; set; }

    bool HasInstallationDate();
}

public class InstallationDateProvider : IInstallationDateProvider, IContainerInstance
{
    private readonly ILogger logger;
    private readonly IRegistryKeyInfo registryKeyInfo;

    public DateTimeOffset InstallationDate
    {
        get => TryGetInstallationDate();
        set => TrySetInstallationDate(value);
    }

    public InstallationDateProvider(
        ILogger logger,
        IRegistryManager registryManager)
    {
        this.logger = logger;

        registryKeyInfo = registryManager.Get(
            RegistryNames.RegistryBaseKey,
            RegistrySpace.CurrentUser);
    }

    /// <summary>
    /// Security and access-denied exceptions are logged as warnings and every other exception as an
    /// error; none is rethrown, so a failed write leaves the stored date unchanged.
    /// </summary>
    private void TrySetInstallationDate(DateTimeOffset installationDate)
    {
        try
        {
            var registryKey = registryKeyInfo.CreateOrOpenKey();
            registryKey.SetValue(
                RegistryNames.RegistryInstalledValueName,
                installationDate.ToString(CultureInfo.InvariantCulture));
        }
        catch (Exception ex) when (
            ex is System.Security.SecurityException or UnauthorizedAccessException)
        {
            logger.Warning("Could not set installation date: {Exception}", ex);
        }
        catch (Exception ex)
        {
            logger.Error("Could not set installation date: {Exception}", ex);
        }
    }

    private DateTimeOffset TryGetInstallationDate()
    {
        try
        {
            // A key that opens without the value gives null, which becomes the empty string and
            // then MinValue; an exception, such as parsing a malformed stored string, lands in the
            // catch and also yields MinValue.
            var str = registryKeyInfo.OpenKey(throwOnMissingSubKey: true)?
                .GetValue(RegistryNames.RegistryInstalledValueName)?
                .ToString();

            str ??= string.Empty;

            var value = string.IsNullOrEmpty(str)
                ? DateTimeOffset.MinValue
                : DateTimeOffset.Parse(str, CultureInfo.InvariantCulture);

            return value;
        }
        catch (Exception ex)
        {
            logger.Error("Could not get installation date: {Exception}", ex);
        }

        return DateTimeOffset.MinValue;
    }

    /// <summary>
    /// Checks only that the value exists, not that it parses, so this can return true while
    /// InstallationDate still returns MinValue.
    /// </summary>
    public bool HasInstallationDate()
    {
        try
        {
            return registryKeyInfo.OpenKey(throwOnMissingSubKey: true)
                       ?.HasValue(RegistryNames.RegistryInstalledValueName) == true;
        }
        catch (Exception ex)
        {
            logger.Error("Could not check installation date: {Exception}", ex);
            return false;
        }
    }
}
