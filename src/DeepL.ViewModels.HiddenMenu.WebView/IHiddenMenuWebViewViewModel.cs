/*
 * Contract for the embedded browser tab, which covers three web surfaces: text translator, write
 * and document translation. Each surface gets its own query parameter manager, a dev tools
 * command, and soft and hard reload commands. Browser engine versions are exposed as strings, and
 * there is a Save method.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.HiddenMenu.WebView;

public interface IHiddenMenuWebViewViewModel
{
    IHiddenMenuManageQueryParametersViewModel TextTranslatorQueryParameters { get; }
    IHiddenMenuManageQueryParametersViewModel WriteQueryParameters { get; }
    IHiddenMenuManageQueryParametersViewModel DocTransQueryParameters { get; }

    ICommand OpenTextTranslatorDevToolsCommand { get; }
    ICommand OpenWriteDevToolsCommand { get; }
    ICommand OpenDocTransDevToolsCommand { get; }

    ICommand ReloadTextTranslatorSoftCommand { get; }
    ICommand ReloadTextTranslatorHardCommand { get; }
    ICommand ReloadWriteSoftCommand { get; }
    ICommand ReloadWriteHardCommand { get; }
    ICommand ReloadDocTransSoftCommand { get; }
    ICommand ReloadDocTransHardCommand { get; }

    string ChromiumVersion { get; }
    string CefSharpVersion { get; }
    string CefVersion { get; }

    void Save();
}
