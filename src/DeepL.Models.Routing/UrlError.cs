/*
 * Pairs a tag with the exception recorded for a URL error.
 */
using System.Diagnostics.CodeAnalysis;

namespace DeepL.Models.Routing;

[ExcludeFromCodeCoverage]
public sealed record class UrlError(
    string Tag,
    Exception Exception
    );
