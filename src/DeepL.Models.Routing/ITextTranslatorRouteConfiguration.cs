/*
 * Supplies the text translator page URL in plain and full forms, plus errors.
 */
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public interface ITextTranslatorRouteConfiguration : IUrlConfiguration
{
    IUrl TextTranslatorPageUrl { get; }

    IUrl FullTextTranslatorPageUrl { get; }
}
