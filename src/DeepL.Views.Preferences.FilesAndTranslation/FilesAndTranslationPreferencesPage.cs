/*
 * Declares the files-and-translation preferences page by pairing its view model interface with its
 * control type through the shared base page class, and gives it a Language element as its icon.
 */
using DeepL.ViewModels.Preferences.FilesAndTranslation;
using DeepL.Views.Icons;
using DeepL.Views.Preferences.FilesAndTranslation;
using System;
using System.Windows;

namespace DeepL.Views.Preferences.FilesAndTranslation;

public class FilesAndTranslationPreferencesPage : AbstractPreferencesPage<IFilesAndTranslationPreferencesPageViewModel,
    FilesAndTranslationPreferencesPageControl>
{
    /// <summary>
    /// The initializer runs once per page instance, so every read of Icon returns the same element.
    /// </summary>
    public override FrameworkElement Icon { get; } = new Language();

    /// <summary>
    /// The base class stores the factory and calls it only when Content is first read.
    /// </summary>
    public FilesAndTranslationPreferencesPage(IFilesAndTranslationPreferencesPageViewModel viewModel,
        Func<IFilesAndTranslationPreferencesPageViewModel, FilesAndTranslationPreferencesPageControl> pageFactory) : base(
        viewModel, pageFactory)
    { }
}
