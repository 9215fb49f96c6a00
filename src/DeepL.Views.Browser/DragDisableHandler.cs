/*
 * Blocks dragging content into the browser. OnDragEnter disposes the drag data and returns true,
 * which in CEF cancels the drag.
 */
using System.Collections.Generic;
using CefSharp;
using CefSharp.Enums;

namespace DeepL.Views.Browser;

public sealed class DragDisableHandler : IDragHandler
{
    public bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData, DragOperationsMask mask)
    {
        dragData.Dispose();
        return true;
    }

    public void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
                                          IList<DraggableRegion> regions) { }
}
