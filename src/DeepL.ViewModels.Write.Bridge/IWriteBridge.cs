/*
 * Declares the contract between the app and a scripted write page. Observables push text edits,
 * translation requests and insert requests out to subscribers. Async methods push text, language
 * and rewrite commands in, and read current values back.
 */
namespace DeepL.ViewModels.Write.Bridge;

using System;
using System.Globalization;
using System.Threading.Tasks;
using DeepL.ViewModels.Browser;
using System.Collections.Generic;
using DeepL.Models.Browser;
using DeepL.Models.Translator;

public interface IWriteBridge : IJavascriptBridge, IAppBridge
{
    IObservable<string> ObserveSourceTextChanges { get; }

    IObservable<string> ObserveTargetTextChanges { get; }

    /// <summary>
    /// Observes requests for translation
    /// </summary>
    IObservable<TextTranslatorRequest> ObserveTranslateRequest { get; }

    public IObservable<TransformedTextInfo> ObserveInsertRequest { get; }

    /// <summary>
    /// Every argument after sourceText is optional and defaults to null, so a bare text rewrite is
    /// valid.
    /// </summary>
    Task RewriteAsync(
        string sourceText,
        System.Globalization.CultureInfo? sourceLanguage = null,
        System.Globalization.CultureInfo? sourceLanguageVariant = null,
        string? writeStyleName = null,
        string? sourceAppName = null,
        IDictionary<string, object?>? formattedText = null);

    Task SetSourceTextAsync(string sourceText);

    /// <summary>
    /// All three getters return nullable results, so callers must handle a missing value.
    /// </summary>
    Task<string?> GetSourceTextAsync();

    Task SetWriteLanguageAsync(CultureInfo cultureInfo);

    Task<CultureInfo?> GetWriteLanguageAsync();

    Task<string?> GetTargetTextAsync();
}
