/*
 * Backs the web view debug section of the hidden menu for three embedded pages: text translator,
 * write and document translation. The constructor builds one query parameter manager per page from
 * the stored developer options and passes itself as the parent, so any manager can call Save,
 * which writes all three lists back. From the injected browsers it picks, for each page, the debug
 * menu whose view model has the matching type and the first JavaScript bridge of the matching
 * type. It then binds commands that open dev tools, soft reload through the bridge, or hard reload
 * the page. The version strings are read straight from the version provider.
 */
using DeepL.Models.OptionsHandling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Dialogs.Display;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Collections.Immutable;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.Write.Bridge;
using DeepL.ViewModels.Browser;
using DeepL.Utilities.BrExt;
using DeepL.ViewModels.DocTrans.Bridge;
using DeepL.ViewModels.DocTrans;
using NanoByte.Common.Collections;

namespace DeepL.ViewModels.HiddenMenu.WebView;

internal sealed class HiddenMenuWebViewViewModel : IHiddenMenuWebViewViewModel
{
    private readonly ISetDeveloperOptions setDeveloperOptions;
    private readonly IDisplayMessageBox displayMessageBox;
    private readonly IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory;

    public IHiddenMenuManageQueryParametersViewModel TextTranslatorQueryParameters { get; }

    public IHiddenMenuManageQueryParametersViewModel WriteQueryParameters { get; }

    public IHiddenMenuManageQueryParametersViewModel DocTransQueryParameters { get; }

    public ICommand OpenTextTranslatorDevToolsCommand { get; }

    public ICommand OpenWriteDevToolsCommand { get; }

    public ICommand OpenDocTransDevToolsCommand { get; }

    public ICommand ReloadTextTranslatorSoftCommand { get; }

    public ICommand ReloadTextTranslatorHardCommand { get; }

    public ICommand ReloadWriteSoftCommand { get; }

    public ICommand ReloadWriteHardCommand { get; }
    
    public ICommand ReloadDocTransSoftCommand { get; }

    public ICommand ReloadDocTransHardCommand { get; }

    /// <summary>
    /// Read from the provider on each access rather than cached.
    /// </summary>
    public string ChromiumVersion => cefVersionProvider.ChromiumVersion;
    public string CefSharpVersion => cefVersionProvider.CefSharpVersion;
    public string CefVersion => cefVersionProvider.CefVersion;

    private readonly ICefVersionProvider cefVersionProvider;

    public HiddenMenuWebViewViewModel(
        Func<IEnumerable<Tuple<string, string>>, IHiddenMenuWebViewViewModel, IHiddenMenuManageQueryParametersViewModel> manageQueryParametersFactory,
        IReadDeveloperOptions readDeveloperOptions,
        ISetDeveloperOptions setDeveloperOptions,
        IEnumerable<IDeepLBrowserDebugMenu> browsers,
        IDisplayMessageBox displayMessageBox,
        IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory,
        ICefVersionProvider cefVersionProvider)
    {
        this.messageBoxButtonInfoFactory = messageBoxButtonInfoFactory;
        this.displayMessageBox = displayMessageBox;
        this.setDeveloperOptions = setDeveloperOptions;

        // Save reads all three manager properties, so it must not run before the third one here
        // has been assigned.
        TextTranslatorQueryParameters = manageQueryParametersFactory(readDeveloperOptions.TranslatorUrlQueryParameters, this);
        WriteQueryParameters = manageQueryParametersFactory(readDeveloperOptions.WriteUrlQueryParameters, this);
        DocTransQueryParameters = manageQueryParametersFactory(readDeveloperOptions.DocTransUrlQueryParameters, this);
        this.cefVersionProvider = cefVersionProvider;


        // Materialized once because it is scanned six times below.
        var browserElements = browsers.ToList();
        // Null when no browser matches; the commands bound to it then do nothing, and no message
        // is shown.
        var textTranslatorBrowser = browserElements.FirstOrDefault(browser => browser.BrowserViewModel is ITextTranslatorViewModel);
        // Bridges are matched by their own type, separately from the browser match, so a page's
        // bridge and browser may come from different elements.
        var textTranslatorBridge = browserElements.Select(browser => browser.JavascriptBridge as ITextTranslatorBridge).WhereNotNull().FirstOrDefault();

        var writeBrowser = browserElements.FirstOrDefault(browser => browser.BrowserViewModel is IWriteViewModel);
        var writeBridge = browserElements.Select(browser => browser.JavascriptBridge as IWriteBridge).WhereNotNull().FirstOrDefault();

        var docTransBrowser = browserElements.FirstOrDefault(browser => browser.BrowserViewModel is IDocTransViewModel);
        var docTransBridge = browserElements.Select(browser => browser.JavascriptBridge as IDocTransBridge).WhereNotNull().FirstOrDefault();


        OpenTextTranslatorDevToolsCommand = new SimpleCommand(() => OpenDevToolsOrShowErrorMessage(textTranslatorBrowser));
        OpenWriteDevToolsCommand = new SimpleCommand(() => OpenDevToolsOrShowErrorMessage(writeBrowser));
        OpenDocTransDevToolsCommand = new SimpleCommand(() => OpenDevToolsOrShowErrorMessage(docTransBrowser));

        // The task returned by SoftReloadAsync is not awaited, so the command returns before the
        // reload finishes.
        ReloadTextTranslatorSoftCommand = new SimpleCommand(() => textTranslatorBridge?.SoftReloadAsync());
        ReloadTextTranslatorHardCommand = new SimpleCommand(() => textTranslatorBrowser?.ReloadPage());

        ReloadWriteSoftCommand = new SimpleCommand(() => writeBridge?.SoftReloadAsync());
        ReloadWriteHardCommand = new SimpleCommand(() => writeBrowser?.ReloadPage());
        
        ReloadDocTransSoftCommand = new SimpleCommand(() => docTransBridge?.SoftReloadAsync());
        ReloadDocTransHardCommand = new SimpleCommand(() => docTransBrowser?.ReloadPage());
    }

    public void Save()
    {
        // Each list is rebuilt from the manager's current items, replacing the stored value
        // wholesale.
        setDeveloperOptions.TranslatorUrlQueryParameters = ToGroupedImmutableList(TextTranslatorQueryParameters.QueryParameters);
        setDeveloperOptions.WriteUrlQueryParameters = ToGroupedImmutableList(WriteQueryParameters.QueryParameters);
        setDeveloperOptions.DocTransUrlQueryParameters = ToGroupedImmutableList(DocTransQueryParameters.QueryParameters);
    }

    private void OpenDevToolsOrShowErrorMessage(IDeepLBrowserDebugMenu? browserDebugMenu)
    {
        // The dialog appears only when a browser exists but TryShowDevTools returns false.
        if (browserDebugMenu is not null && !browserDebugMenu.TryShowDevTools())
        {
            displayMessageBox.ShowDialog(
                "Showing DevTools",
                "Cannot open dev tools. Make sure that the browser page was loaded/visible at least once.",
                messageBoxButtonInfoFactory.CreateOk());
        }
    }

    /// <summary>
    /// Keeps one entry per name, using the value of its first occurrence, with names in order of
    /// first appearance and compared case-sensitively. For example, [(a,1),(b,2),(a,3)] becomes
    /// [(a,1),(b,2)].
    /// </summary>
    private static ImmutableList<Tuple<string, string>> ToGroupedImmutableList(ReadOnlyObservableCollection<IHiddenMenuQueryParameterViewModel> collection) =>
        ImmutableList.Create(collection
            .GroupBy(qp => qp.Name)
            .Select(group =>
                new Tuple<string, string>(group.Key, group.First().Value)).ToArray());
}
