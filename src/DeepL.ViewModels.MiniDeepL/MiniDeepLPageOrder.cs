/*
 * Gives each page a sort position from a fixed list and compares pages by identifier.
 */
using DeepL.Models.ContextualPopup;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.MiniDeepL;

public interface IMiniDeepLPageOrder
{
    int DetermineIndexOf(IMiniDeepLPageViewModel pageViewModel);

    bool IsSamePage(IMiniDeepLPageViewModel firstPageViewModel, IMiniDeepLPageViewModel secondPageViewModel);
}

internal sealed class MiniDeepLPageOrder : IMiniDeepLPageOrder, IContainerInstance
{
    /// <summary>
    /// A page's index in this array is its position: Translation is 0 and File is 1.
    /// </summary>
    private static readonly ContextualPopupPageIdentifier[] pageOrder =
    [
        ContextualPopupPageIdentifier.Translation,
        ContextualPopupPageIdentifier.File,
    ];

    public int DetermineIndexOf(IMiniDeepLPageViewModel pageViewModel)
    {
        var index = Array.IndexOf(pageOrder, pageViewModel.Identifier);
        // Pages not in the list, such as Unspecified, get int.MaxValue, so they sort after every
        // known page.
        if (index < 0)
        {
            return int.MaxValue;
        }

        return index;
    }

    public bool IsSamePage(IMiniDeepLPageViewModel firstPageViewModel, IMiniDeepLPageViewModel secondPageViewModel)
    {
        // Two distinct instances with the same Identifier count as the same page.
        return firstPageViewModel.Identifier == secondPageViewModel.Identifier;
    }
}
