/*
 * Forwards a popup request to the first enabled popup, running the work on the main scheduler.
 * Before forwarding, screen coordinates are converted to logical ones through the point
 * transformer.
 */
using DeepL.ViewModels.ContextualPopup;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.Views.Helper;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Extensions;

namespace DeepL.Views.ContextualPopup;

sealed class DisplayContextualPopup : IDisplayContextualPopup, IContainerInstance
{
  readonly IEnumerable<IContextualPopup> contextualPopups;
  readonly IPointTransformer pointTransformer;
  readonly IHaveMainScheduler haveMainScheduler;

  public DisplayContextualPopup(
    IPointTransformer pointTransformer,
    IEnumerable<IContextualPopup> contextualPopups,
    IHaveMainScheduler haveMainScheduler)
  {
    this.pointTransformer = pointTransformer;
    this.contextualPopups = contextualPopups;
    this.haveMainScheduler = haveMainScheduler;
  }

  public void Show(ContextualPopupRequest request)
  {
    // The popup lookup and the coordinate conversion run when the scheduler executes this action,
    // not when Show is called.
    haveMainScheduler.MainScheduler.Schedule(() =>
    {
      // The first enabled popup in the injected sequence wins; if none is enabled, the request is
      // dropped.
      var visiblePopup = contextualPopups.FirstOrDefault(popup => popup.IsEnabled);

      // Only requests marked as screen coordinates with both X and Y present are converted; all
      // others pass through unchanged.
      if (request is { IsScreenCoordinates: true, X: not null, Y: not null })
      {
        var transformedPoint = pointTransformer.ToLogicPoint(new System.Windows.Point(request.X.Value, request.Y.Value));
        // The int casts truncate toward zero, so a logical 120.7 becomes 120.
        request = request with { X = (int)transformedPoint.X, Y = (int)transformedPoint.Y };
      }

      visiblePopup?.Show(request);
    });
  }
}
