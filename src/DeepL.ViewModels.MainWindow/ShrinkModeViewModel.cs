/*
 * Decides whether the main window uses a compact layout. IsShrinkMode is true when the window is
 * not maximized and its width is below a threshold of 990 scaled by a per-culture factor. Neither
 * property is stored. The constructor subscribes to window state, width and CurrentTexts changes
 * and, on the main scheduler, raises PropertyChanged for both so bindings re-read them. The
 * subscriptions live in compositeDisposable until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Localization;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow;

internal sealed class ShrinkModeViewModel : ViewModelBase, IShrinkModeViewModel
{
  /// <summary>
  /// Cultures listed here need a wider window before leaving shrink mode: 1.1 × 990 = 1089, and for
  /// Russian and Ukrainian 1.2 × 990 = 1188.
  /// </summary>
  private static readonly IDictionary<CultureInfo, double> shrinkModeThreasholds = new Dictionary<CultureInfo, double>
  {
    [CultureInfos.Dutch] = 1.100,
    [CultureInfos.Russian] = 1.200,
    [CultureInfos.German] = 1.100,
    [CultureInfos.French] = 1.100,
    [CultureInfos.SpanishEs] = 1.100,
    [CultureInfos.Spanish] = 1.100,
    [CultureInfos.Indonesian] = 1.100,
    [CultureInfos.Polish] = 1.100,
    [CultureInfos.PortuguesePt] = 1.100,
    [CultureInfos.PortugueseBr] = 1.100,
    [CultureInfos.Ukrainian] = 1.200
  };

  private readonly CompositeDisposable compositeDisposable = new();
  private readonly ICurrentTextsViewModel currentTextsViewModel;
  private readonly IMainWindowStateViewModel mainWindowStateViewModel;

  /// <summary>
  /// For example, with German (threshold 1089) and the window not maximized, a width of 1050 gives
  /// true, while an unlisted culture (threshold 1039.5) gives false. A maximized window always
  /// gives false.
  /// </summary>
  public bool IsShrinkMode =>
    mainWindowStateViewModel.WindowState != WindowStateViewModel.Maximized &&
    ShrinkModeThreshold > mainWindowStateViewModel.Width;

  public double ShrinkModeThreshold
  {
    get
    {
      // Any culture not in the table uses factor 1.050, that is 1039.5.
      if (!shrinkModeThreasholds.TryGetValue(currentTextsViewModel.CurrentOption.CultureInfo, out var shrinkModeFactor))
      {
        return 1.050 * 990;
      }

      return shrinkModeFactor * 990;
    }
  }

  public ShrinkModeViewModel(
    IHaveMainScheduler haveMainScheduler,
    IMainWindowStateViewModel mainWindowStateViewModel,
    ICurrentTextsViewModel currentTextsViewModel)
  {
    this.mainWindowStateViewModel = mainWindowStateViewModel;
    this.currentTextsViewModel = currentTextsViewModel;

    mainWindowStateViewModel.ObserveProperty(nameof(IMainWindowStateViewModel.WindowState),
                              nameof(IMainWindowStateViewModel.Width))
      .ObserveOn(haveMainScheduler.MainScheduler)
      .Subscribe(_ => UpdateShrinkModes())
      .DisposeLaterBy(compositeDisposable);
    // A change of CurrentTexts re-raises both properties, so the threshold is re-read with
    // whatever culture CurrentOption holds at that point.
    currentTextsViewModel.ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
      .ObserveOn(haveMainScheduler.MainScheduler)
      .Subscribe(_ => UpdateShrinkModes())
      .DisposeLaterBy(compositeDisposable);

    // Raised once at construction so listeners start from current values.
    UpdateShrinkModes();
  }

  private void UpdateShrinkModes()
  {
    RaisePropertyChanged(nameof(ShrinkModeThreshold));
    RaisePropertyChanged(nameof(IsShrinkMode));
  }

  public void Dispose()
  {
    compositeDisposable.Dispose();
  }
}
