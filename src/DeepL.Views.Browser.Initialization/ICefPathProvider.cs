/*
 * Exposes the folder holding CEF's files, or null when none is known.
 */
namespace DeepL.Views.Browser.Initialization;

internal interface ICefPathProvider
{
    string? CefBasePath { get; }
}
