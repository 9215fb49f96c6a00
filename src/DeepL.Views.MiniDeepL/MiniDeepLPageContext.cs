/*
 * Pairs a page view with its view model, which is read through PageView on each access.
 */
using DeepL.ViewModels.MiniDeepL;

namespace DeepL.Views.MiniDeepL;

public sealed class MiniDeepLPageContext
{
    public IMiniDeepLPage PageView { get; }
    public IMiniDeepLPageViewModel PageViewModel => PageView.ViewModel;

    public MiniDeepLPageContext(IMiniDeepLPage page)
    {
        PageView = page;
    }
}
