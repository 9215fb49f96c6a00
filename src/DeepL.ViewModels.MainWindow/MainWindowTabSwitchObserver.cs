/*
 * Watches the main window's selected tab and, on each change while the window is visible, tells
 * every app bridge the from and to tabs. When the new tab is History, it also asks the history
 * view model to publish its amount statistic. The previous tab lives in a local variable captured
 * by the subscription, so it only advances when a switch is reported. Dispose ends the
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.TranslationHistory;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowTabSwitchObserver : IDisposable
{
    private readonly CompositeDisposable compositeDisposable = new();
        
    public MainWindowTabSwitchObserver(IMainWindowStateViewModel mainWindowStateViewModel, 
        ITranslationHistoryViewModel translationHistoryViewModel, 
        IEnumerable<IAppBridge> bridges)
    {
        // Captured by the subscription and seeded from the tab at construction time.
        MainWindowTab currentSelectedTab = mainWindowStateViewModel.SelectedTab;
        // Changes while hidden are dropped and do not update currentSelectedTab. For example,
        // Translator to Write while hidden, then Write to History while visible, reports
        // Translator to History.
        mainWindowStateViewModel.ObserveProperty(nameof(IMainWindowStateViewModel.SelectedTab))
            .Where(_ => mainWindowStateViewModel.IsVisible)
            .Where(_ => currentSelectedTab != mainWindowStateViewModel.SelectedTab)
            .Subscribe(_ =>
            {
                MainWindowTab selectedTabTo = mainWindowStateViewModel.SelectedTab;
                PublishTabSwitchToBridges(currentSelectedTab, selectedTabTo);
                PublishStatisticWhenHistoryTabWasSwitchedTo(selectedTabTo);

                // Updated last, so both notifications above use the old tab.
                currentSelectedTab = selectedTabTo;
            })
            .DisposeLaterBy(compositeDisposable);
        // Ends the constructor body; the local functions below are only called from the
        // subscription.
        return;

        void PublishTabSwitchToBridges(MainWindowTab selectedTabFrom, MainWindowTab selectedTabTo)
        {
            TranslatorTabSwitchTab translatorSelectedTabFrom = ConvertToTranslatorTabSwitchTab(selectedTabFrom);
            TranslatorTabSwitchTab translatorSelectedTabTo = ConvertToTranslatorTabSwitchTab(selectedTabTo);
            
            foreach (IAppBridge bridge in bridges)
            {
                bridge.TabSwitchedAsync(translatorSelectedTabFrom, translatorSelectedTabTo);
            }
        }

        void PublishStatisticWhenHistoryTabWasSwitchedTo(MainWindowTab selectedTabTo)
        {
            if (selectedTabTo == MainWindowTab.History)
            {
                translationHistoryViewModel.PublishTranslationHistoryAmountStatistic();
            }
        }
    }

    /// <summary>
    /// None and any unlisted tab map to NotVisible.
    /// </summary>
    private static TranslatorTabSwitchTab ConvertToTranslatorTabSwitchTab(MainWindowTab mainWindowTab)
    {
        return mainWindowTab switch
        {
            MainWindowTab.Translator => TranslatorTabSwitchTab.TextTranslation,
            MainWindowTab.ImageTranslator => TranslatorTabSwitchTab.ImageTranslation,
            MainWindowTab.DocTrans => TranslatorTabSwitchTab.DocTrans,
            MainWindowTab.Write => TranslatorTabSwitchTab.Write,
            MainWindowTab.History => TranslatorTabSwitchTab.History,
            _ => TranslatorTabSwitchTab.NotVisible,
        };
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
