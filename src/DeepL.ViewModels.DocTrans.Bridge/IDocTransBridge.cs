using System.Threading.Tasks;
using DeepL.ViewModels.Browser;

namespace DeepL.ViewModels.DocTrans.Bridge;

/// <summary>
/// Document translation bridge taking files as web JSON or native file names, possibly none.
/// </summary>
public interface IDocTransBridge : IAppBridge, IJavascriptBridge
{
    /// <summary>
    /// Import files from web.
    /// </summary>
    Task ImportFilesFromWebAsync(string contentJson);

    /// <summary>
    /// Import files from native.
    /// </summary>
    Task ImportFilesFromNativeAsync(params string[] filenames);
}
