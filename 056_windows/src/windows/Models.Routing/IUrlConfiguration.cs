using System.Diagnostics.CodeAnalysis;

namespace DeepL.Models.Routing;

[ExcludeFromCodeCoverage]
public interface IUrlConfiguration
{
    bool HasErrors { get; }

    IList<UrlError> Errors { get; }
}
