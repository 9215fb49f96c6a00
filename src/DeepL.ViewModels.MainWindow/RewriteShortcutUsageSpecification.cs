/*
 * Allows a rewrite shortcut only when the current user can access the DeepLPro product; otherwise
 * it logs the abort and refuses.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Oidc;

namespace DeepL.ViewModels.MainWindow;

internal sealed class RewriteShortcutUsageSpecification : IRewriteShortcutUsageSpecification
{
  private readonly ICurrentUserFeatures currentUserFeatures;
  private readonly ILogger logger;

  public RewriteShortcutUsageSpecification(ICurrentUserFeatures currentUserFeatures, ILogger logger)
  {
    this.currentUserFeatures = currentUserFeatures;
    this.logger = logger;
  }

  /// <summary>
  /// Read on every press by RewriteShortcutObserver before any other abort check.
  /// </summary>
  public bool IsAllowed()
  {
    if (currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.DeepLPro) == false)
    {
      logger.Info("Aborting rewrite request for admin deactivated account");
      return false;
    }

    return true;
  }
}
