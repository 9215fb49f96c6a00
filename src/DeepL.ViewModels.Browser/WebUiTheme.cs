/*
 * The light and dark themes the web UI can use.
 */
namespace DeepL.ViewModels.Browser;

public enum WebUiTheme
{
    Light,
    Dark,
}
