/*
 * Declares browser view model operations for write features: activity signalling and in-app or
 * request-based rewrites.
 */
namespace DeepL.ViewModels.Write.Bridge;

using DeepL.ViewModels.Browser;
using DeepL.Models.Browser;
using System.Threading.Tasks;
using DeepL.Models.Write;


public interface IWriteViewModel : IBrowserViewModel
{
    void SignalActivity();

    Task PerformRewriteInAppAsync(ITextTransformationRequest rewriteRequest, WriteStyle writeStyle);

    /// <summary>
    /// Returns void and also takes the originating transformation request.
    /// </summary>
    void Rewrite(RewriteRequest request, ITextTransformationRequest originalTextTransformationRequest);
}
