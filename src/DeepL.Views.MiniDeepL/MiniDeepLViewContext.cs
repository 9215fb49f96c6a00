/*
 * Scoped holder of the mini window's pages. On construction it keeps the visible pages, sorts them
 * by the page order, wraps each in a page context, hands the list to the view model and calls
 * OnInit on each page. UpdatePageContent swaps the page shown in the content control and calls the
 * hide and show hooks around the swap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.MiniDeepL;

namespace DeepL.Views.MiniDeepL;

public sealed class MiniDeepLViewContext : IScopeInstance, IDisposable
{
    private readonly IMiniDeepLPageOrder pageOrder;
    private readonly ILogger logger;
    private MiniDeepLPageContext? selectedPageContext;

    public IList<MiniDeepLPageContext> Pages { get; }
    public IMiniDeepLViewModel ViewModel { get; }

    public MiniDeepLViewContext(
        IMiniDeepLViewModel miniDeepLViewModel,
        IEnumerable<IMiniDeepLPage> pages,
        IMiniDeepLPageOrder pageOrder,
        Func<IMiniDeepLPage, MiniDeepLPageContext> pageContextFactory,
        ILogger logger)
    {
        ViewModel = miniDeepLViewModel;
        this.pageOrder = pageOrder;
        this.logger = logger;
        // ToList materialises the list once, so page visibility and order are fixed at
        // construction.
        Pages = pages
            .Where(page => page.ViewModel.IsVisible)
            .OrderBy(page => pageOrder.DetermineIndexOf(page.ViewModel))
            .Select(pageContextFactory)
            .ToList();
        miniDeepLViewModel.SetPossiblePages(Pages.Select(page => page.PageViewModel).ToList());
        SignalAllPages(page => page.OnInit(miniDeepLViewModel.Request));
    }

    public void UpdatePageContent(
        ContentControl contentControl,
        IMiniDeepLPageViewModel? selectedPageViewModel)
    {
        // A null selection leaves the current page shown and its hooks untouched.
        if (selectedPageViewModel == null) return;

        selectedPageContext?.PageViewModel.OnHide();
        selectedPageContext?.PageView.OnHide();
        // If no page matches, the content is cleared and no page gets OnShow.
        selectedPageContext = Pages.FirstOrDefault(page => pageOrder.IsSamePage(page.PageViewModel, selectedPageViewModel));
        contentControl.Content = selectedPageContext?.PageView;
        selectedPageContext?.PageViewModel.OnShow();
        selectedPageContext?.PageView.OnShow();
    }

    /// <summary>
    /// Each page call is isolated: an exception is logged and the remaining pages are still
    /// signalled.
    /// </summary>
    public void SignalAllPages(Action<IMiniDeepLPage> pageAction)
    {
        foreach (var page in Pages)
        {
            try
            {
                pageAction(page.PageView);
            }
            catch (Exception e)
            {
                logger.Error("Exception during signal mini deepl window page: {Exception}", e);
            }
        }
    }

    /// <summary>
    /// Clearing Pages makes later SignalAllPages calls do nothing.
    /// </summary>
    public void Dispose()
    {
        selectedPageContext = null;
        Pages.Clear();
    }
}
