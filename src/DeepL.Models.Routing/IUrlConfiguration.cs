/*
 * Base contract for configurations: a flag for any URL errors, and their list.
 */
using System.Diagnostics.CodeAnalysis;

namespace DeepL.Models.Routing;

public interface IUrlConfiguration
{
    bool HasErrors { get; }

    IList<UrlError> Errors { get; }
}
