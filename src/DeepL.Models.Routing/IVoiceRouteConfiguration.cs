/*
 * Supplies one voice URL, without the error reporting other configurations carry.
 */
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public interface IVoiceRouteConfiguration
{
    IUrl VoiceUrl { get; }
}
