/*
 * Grants two permission types without asking the user and leaves every other permission prompt to
 * the base CefSharp handler.
 */
using System.Collections.Generic;
using System.Linq;
using CefSharp;
using CefSharp.Handler;

namespace DeepL.Views.Browser;

public class DeepLPermissionHandler : PermissionHandler, IDeepLPermissionHandler
{
    private static readonly IEnumerable<PermissionRequestType> implicitPermissions = new List<PermissionRequestType>
    {
        PermissionRequestType.ProtectedMediaIdentifier,
        PermissionRequestType.MidiSysex
    };

    protected override bool OnShowPermissionPrompt(IWebBrowser chromiumWebBrowser, IBrowser browser, ulong promptId,
                                                   string requestingOrigin, PermissionRequestType requestedPermission,
                                                   IPermissionPromptCallback callback)
    {
        // ProtectedMediaIdentifier and MidiSysex requests are accepted through the callback, and
        // true tells CEF the prompt was handled. Anything else gets the base result.
        if (implicitPermissions.Contains(requestedPermission))
        {
            callback.Continue(PermissionRequestResult.Accept);
            return true;
        }

        return base.OnShowPermissionPrompt(chromiumWebBrowser, browser, promptId, requestingOrigin, requestedPermission, callback);
    }
}
