/*
 * Contract for repairing the URI protocol handler once per session for a Zero Install feed.
 */
using System.Threading;
using System.Threading.Tasks;
using ZeroInstall.Model;

namespace DeepL.Views.Installer;

internal interface IDeepLSchemeHandlerHealer
{
    Task HealIfBrokenAsync(FeedUri feedUri, CancellationToken cancellationToken = default);
}
