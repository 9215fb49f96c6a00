using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reflection;

namespace DeepL.Tests.ViewModels;

// A do-nothing implementation of an interface a test's path passes by without using it:
// every call returns the default, an observable never fires, a task completes at once.
internal class Inert : DispatchProxy
{
    /// <summary>
    /// Create builds a proxy class implementing T that sends every call to Invoke.
    /// </summary>
    public static T Of<T>() where T : class => Create<T, Inert>();

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        var type = method!.ReturnType;
        // Only the non-generic Task is matched here.
        if (type == typeof(System.Threading.Tasks.Task))
        {
            return System.Threading.Tasks.Task.CompletedTask;
        }

        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IObservable<>))
        {
            // Observable.Never has overloads, so the parameterless one is picked. The element type
            // is known only at run time, so it is closed by reflection.
            return typeof(Observable).GetMethods().First(m => m.Name == nameof(Observable.Never) && m.GetParameters().Length == 0)
                .MakeGenericMethod(type.GetGenericArguments()).Invoke(null, null);
        }

        // Value types get their default through Activator (0, false, an all-default struct).
        // Reference types and void get null.
        return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }
}

// Signed-in users as the account service describes them, and the signed-out one.
internal static class TestUsers
{
    public static DeepL.Models.Oidc.Api.IUser Anonymous { get; } =
        new DeepL.Models.Oidc.Api.AnonymousUser(DeepL.Models.Oidc.Api.UserFeatures.OfflineDefault);

    public static DeepL.Models.Oidc.Api.IUser Free { get; } = WithTranslator(DeepL.Models.Oidc.Api.UserFeaturesServiceLevel.Free);

    public static DeepL.Models.Oidc.Api.IUser Pro { get; } = WithTranslator(DeepL.Models.Oidc.Api.UserFeaturesServiceLevel.Pro);

    /// <summary>
    /// Each property is built once with a fresh random id. Free and Pro differ only in the
    /// translator service level.
    /// </summary>
    private static DeepL.Models.Oidc.Api.IUser WithTranslator(DeepL.Models.Oidc.Api.UserFeaturesServiceLevel level) =>
        new DeepL.Models.Oidc.User(Guid.NewGuid(), "", "user@stand-in.example", "User",
            DeepL.Models.Oidc.Api.UserFeatures.OfflineDefault with { Translator = new() { ServiceLevel = level } });
}

// The app configuration as the container makes it, with the policies given like on the command line (--config:name=value).
internal static class TestAppConfiguration
{
    /// <summary>
    /// Each policy "name=value" becomes the argument "--config:name=value", e.g. "app.height=500".
    /// The command line is the only storage, so nothing else can set a value.
    /// </summary>
    public static (DeepL.Models.Configuration.AppConfiguration Configuration, DeepL.Models.Configuration.AppConfigurationRegistry Registry) Create(params string[] policies)
    {
        var registry = new DeepL.Models.Configuration.AppConfigurationRegistry(new DeepL.Models.Configuration.Types.AppConfigurationSettingTypeMapper());
        var cli = new DeepL.Models.Configuration.CliAppConfigurationStorage(
            new DeepL.Utilities.Program.ProgramArguments(policies.Select(policy => "--config:" + policy).ToArray()));
        var storages = new DeepL.Models.Configuration.AppConfigurationStorages(
            new DeepL.Models.Configuration.AppConfigurationStoragesProvider { Storages = [cli] },
            new DeepL.Models.Configuration.AppConfigurationSourcePriority());
        return (new DeepL.Models.Configuration.AppConfiguration(DeepL.Utilities.Logging.NullLogger.Instance, storages, registry), registry);
    }
}
