/*
 * Parses the VoiceRoute setting into VoiceUrl once; a parse failure is recorded in Errors and the
 * shared fallback URL is used instead.
 */
using System.Runtime.CompilerServices;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Settings;

namespace DeepL.ViewModels.Routing;

internal sealed class VoiceRouteConfiguration : AbstractRouteConfiguration, IVoiceRouteConfiguration
{
    public IUrl VoiceUrl { get; }

    public VoiceRouteConfiguration(ISettings settings)
    {
        VoiceUrl = TryCreateUrl(nameof(VoiceUrl), () => new Url(settings.VoiceRoute));
    }
}
