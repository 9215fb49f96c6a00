/*
 * Finds the app's windows that dialogs are placed over; every lookup may return null.
 */
using System.Windows;

namespace DeepL.Views.Helper;

public interface ICurrentActiveWindow
{
    Window? GetCurrentActiveWindow();

    Window? GetCurrentActiveMainWindow();

    Window? GetCurrentWindow();

    Window? GetCurrentMainWindow();
}
