/*
 * URL query built from a list of name/value pairs; each pair is added through AddParameter in list
 * order.
 */
using System;
using System.Collections.Immutable;
using DeepL.Utilities.Url;


namespace DeepL.ViewModels.Browser;

public sealed class MultipleCustomUrlQuery : UrlQuery
{
    public MultipleCustomUrlQuery(ImmutableList<Tuple<string, string>> queryParameters)
    {
        foreach (var parameter in queryParameters)
        {
            AddParameter(parameter.Item1, parameter.Item2);
        }
    }
}
