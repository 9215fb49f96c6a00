/*
 * Request handler that reports navigations to the OIDC redirect URL. Matching URLs are pushed
 * through a subject on the main scheduler, so subscribers run there. Other navigations go to the
 * base handler.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using CefSharp;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Views.Browser;

namespace DeepL.Views.Oidc.Browser;

internal sealed class OidcRedirectDetector : AbstractDeepLRequestHandler, IOidcRedirectDetector
{
    private readonly string redirectUrl;
    private readonly IHaveMainScheduler haveMainScheduler;

    public IObservable<string> ObserveRedirects => redirectSubject.AsObservable();
    private readonly Subject<string> redirectSubject = new();

    public OidcRedirectDetector(string redirectUrl, IHaveMainScheduler haveMainScheduler)
    {
        this.redirectUrl = redirectUrl;
        this.haveMainScheduler = haveMainScheduler;
    }

    protected override bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request,
        bool userGesture, bool isRedirect)
    {
        if (request.Url.StartsWith(redirectUrl))
        {
            var url = request.Url;
            haveMainScheduler.MainScheduler.Schedule(() => redirectSubject.OnNext(url));
            return false;
        }
        return base.OnBeforeBrowse(chromiumWebBrowser, browser, frame, request, userGesture, isRedirect);
    }
}
