/*
 * Supplies web view configuration values by key, with a check for whether a key exists and a
 * stream of key and value changes.
 */
using System;
using System.Collections.Generic;

namespace DeepL.ViewModels.Browser;

public interface IWebViewConfigurationProvider
{
    public IObservable<KeyValuePair<string, string>> ObserveChanges { get; }

    public string? GetConfig(string key);

    public bool ExistsConfig(string key);
}
