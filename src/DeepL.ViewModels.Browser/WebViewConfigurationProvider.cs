/*
 * Answers configuration lookups from web content using a table of value factories. The three
 * shortcut keys return localized shortcut text, and each registered app setting returns its
 * current value as a string. Lookups lowercase the key they are given. Changes to shortcuts are
 * pushed through ObserveChanges as a key and its fresh value, but changes to settings are not
 * pushed. Dispose ends the shortcut subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Configuration;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Localization;


namespace DeepL.ViewModels.Browser
{
    internal sealed class WebViewConfigurationProvider : IWebViewConfigurationProvider, IContainerInstance
    {
        public const string ShortcutOcrKey = "shortcut_ocr";
        public const string ShortcutTranslatorKey = "shortcut_translator";
        public const string RewriteTextKey = "shortcut_write";

        private readonly ISubject<KeyValuePair<string, string>> changes = new Subject<KeyValuePair<string, string>>();
        private readonly CompositeDisposable compositeDisposable = new();

        /// <summary>
        /// These are factories rather than stored values, so each lookup reads the current text or
        /// setting.
        /// </summary>
        private readonly IDictionary<string, Func<string?>> specialKeys;

        public IObservable<KeyValuePair<string, string>> ObserveChanges => changes.AsObservable();

        public WebViewConfigurationProvider(IAppConfiguration appConfiguration, IAppConfigurationRegistry appConfigurationRegistry, IShortcutKeyLocalization shortcutKeyLocalization, IShortcutPreferencesHandling shortcutPreferencesHandling, IShortcutStatusChanger shortcutStatusChanger)
        {
#pragma warning disable format
            specialKeys = new Dictionary<string, Func<string?>>
            {
                [ShortcutTranslatorKey] = () => shortcutKeyLocalization.TranslateShortcutText,
                [ShortcutOcrKey]        = () => shortcutKeyLocalization.ScreenCaptureShortcutText,
                [RewriteTextKey]        = () => shortcutKeyLocalization.RewriteShortcutText
            };
            foreach (string settingName in appConfigurationRegistry.RegisteredSettingNames)
            {
                // Settings are added after the shortcut entries, so a setting with the same name
                // replaces the shortcut entry. A null value becomes an empty string, so setting
                // keys never answer null.
                specialKeys[settingName] = () => appConfiguration.GetValueObject(settingName)?.ToString() ?? string.Empty;
            }
#pragma warning restore format

            // Both custom key changes and on/off status changes resend only the translator
            // shortcut key.
            shortcutPreferencesHandling.ObserveCustomShortcutKeyChanges
                                       .Subscribe(_ => SendChange(ShortcutTranslatorKey))
                                       .DisposeLaterBy(compositeDisposable);

            shortcutStatusChanger.ObserveChanges
                                 .Subscribe(_ => SendChange(ShortcutTranslatorKey))
                                 .DisposeLaterBy(compositeDisposable);

            shortcutPreferencesHandling.ObserveScreenCaptureChanges
                                       .Subscribe(_ => SendChange(ShortcutOcrKey))
                                       .DisposeLaterBy(compositeDisposable);

            shortcutPreferencesHandling.ObserveRewriteTextChanges
                                       .Subscribe(_ => SendChange(RewriteTextKey))
                                       .DisposeLaterBy(compositeDisposable);
        }

        public string? GetConfig(string key)
        {
            // Only the incoming key is lowercased, so an entry is found only if it is stored in
            // lowercase. For example, "Shortcut_OCR" finds "shortcut_ocr", and an unknown key
            // gives null.
            if (!specialKeys.TryGetValue(key.ToLowerInvariant(), out var function))
            {
                return null;
            }

            return function();
        }

        public bool ExistsConfig(string key)
        {
            return specialKeys.ContainsKey(key.ToLowerInvariant());
        }

        private void SendChange(string key)
        {
            string? value = GetConfig(key);
            // A key whose factory yields null, or that is not in the table, sends no change.
            if (value != null)
            {
                changes.OnNext(new KeyValuePair<string, string>(key, value));
            }
        }

        public void Dispose()
        {
            compositeDisposable.Dispose();
        }
    }
}
