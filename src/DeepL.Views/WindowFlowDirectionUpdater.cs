/*
 * Keeps each window's flow direction in line with the UI language: right-to-left cultures get
 * RightToLeft, all others LeftToRight. A class handler on Window's Loaded event schedules, on the
 * main scheduler, an initial update from the current culture plus a subscription to text changes.
 * That subscription is disposed on the window's first Unloaded event.
 */
using DeepL.Utilities.Culture;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using MrMeeseeks.ResXToViewModelGenerator;
using System;
using System.Reactive.Linq;
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;

namespace DeepL.Views
{
    public interface IWindowFlowDirectionUpdater
    {
        void RegisterEventHandler();
    }

    internal sealed class WindowFlowDirectionUpdater : IWindowFlowDirectionUpdater,  IContainerInstance
    {
        private readonly ILogger logger;
        private readonly ICurrentTextsViewModel currentTextsViewModel;
        private readonly ICurrentCultureInfo currentCultureInfo;
        /// <summary>
        /// Lazy so the main scheduler is resolved only when the first window loads, not when the
        /// handler is registered.
        /// </summary>
        private readonly Lazy<IHaveMainScheduler> haveMainScheduler;

        public WindowFlowDirectionUpdater(ICurrentTextsViewModel currentTextsViewModel, ICurrentCultureInfo currentCultureInfo, Lazy<IHaveMainScheduler> haveMainScheduler, ILogger logger)
        {
            this.currentTextsViewModel = currentTextsViewModel;
            this.currentCultureInfo = currentCultureInfo;
            this.logger = logger;
            this.haveMainScheduler = haveMainScheduler;
        }

        public void RegisterEventHandler()
        {
            try
            {
                // Registering on typeof(Window) catches Loaded for every window and subclass for
                // the rest of the app's lifetime.
                EventManager.RegisterClassHandler(typeof(Window), FrameworkElement.LoadedEvent, new RoutedEventHandler(OnWindowLoaded));
            }
            catch (Exception e)
            {
                logger.Warning("Could not register class handler for windows loaded event: {Exception}", e);
            }
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is Window loadedWindow)
            {
                haveMainScheduler.Value.MainScheduler.Schedule(() =>
                {
                    UpdateFlowDirection(loadedWindow, currentCultureInfo.CurrentCulture);
                    // Later updates use the culture of the currently selected text option rather
                    // than currentCultureInfo; each loaded window gets its own subscription.
                    var disposable = currentTextsViewModel.ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts)).Subscribe(_ =>
                        UpdateFlowDirection(loadedWindow, currentTextsViewModel.CurrentOption.CultureInfo));
                    // Take(1) drops the Unloaded listener after the first event; a window that
                    // loads again gets a fresh subscription from the Loaded handler.
                    Observable.FromEventPattern<RoutedEventArgs>(loadedWindow, "Unloaded").Take(1)
                        .Subscribe(_ => disposable.Dispose());
                });
            }
        }

        private static void UpdateFlowDirection(FrameworkElement window, System.Globalization.CultureInfo cultureInfo)
        {
            window.FlowDirection = cultureInfo.TextInfo.IsRightToLeft
                ? FlowDirection.RightToLeft
                : FlowDirection.LeftToRight;
        }
    }
}
