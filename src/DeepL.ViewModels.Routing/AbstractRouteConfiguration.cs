/*
 * Runs URL construction through a delegate and catches any exception it throws. The exception is
 * stored as a UrlError tagged with the caller's name, and the caller gets the shared fallback URL
 * or null instead. HasErrors and Errors expose this per-instance list after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DeepL.Models.Routing;
using DeepL.Utilities.Url;

namespace DeepL.ViewModels.Routing;

internal abstract class AbstractRouteConfiguration : IUrlConfiguration
{
    private static readonly IUrl fallbackUrl = new Url("https://www.translator.example/");

    /// <summary>
    /// Entries accumulate: each failed call adds one, including repeated failures from properties
    /// that rebuild their URL on every read.
    /// </summary>
    private readonly IList<UrlError> errors = new List<UrlError>();
    public bool HasErrors => errors.Any();
    public IList<UrlError> Errors => errors;

    protected IUrl TryCreateUrl(string tag, Func<IUrl> urlFunc)
    {
        try
        {
            return urlFunc.Invoke();
        }
        catch (Exception e)
        {
            errors.Add(new UrlError(tag, e));
            return fallbackUrl;
        }
    }

    protected IUrl? TryCreateUrlOrNull(string tag, Func<IUrl> urlFunc)
    {
        try
        {
            return urlFunc.Invoke();
        }
        catch (Exception e)
        {
            errors.Add(new UrlError(tag, e));
            return null;
        }
    }
}
