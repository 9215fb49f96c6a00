/*
 * Owns the notification-area icon and its menu popup. A left click runs the view model's open
 * command; a right click closes any open popup and opens a new one at the cursor; other buttons do
 * nothing. Show and Hide only toggle the icon's visibility, and Dispose closes the popup and
 * disposes the icon.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.TrayIcon;
using Forms = System.Windows.Forms;

namespace DeepL.Views.TrayIcon;

/// <summary>
/// The icon in the notification area (a WinForms <see cref="Forms.NotifyIcon" />): a click opens the main window,
/// a right click opens <see cref="TrayIconPopupContent" />. The light and dark icon images were not shipped: one blank
/// placeholder serves both themes.
/// </summary>
internal sealed class TrayIcon : IDisplayTrayIcon, IDisposable, IContainerInstance
{
    private readonly Forms.NotifyIcon notifyIcon;
    /// <summary>
    /// Null until the first right click; after that it holds the latest popup, so that popup can be
    /// closed on the next right click or on Dispose.
    /// </summary>
    private Popup? popup;

    public TrayIcon(IUiThemingViewModel uiThemingViewModel, IHaveMainScheduler haveMainScheduler, ITrayIconViewModel trayIconViewModel,
                    Func<TrayIconPopupContent> popupContentFactory)
    {
        notifyIcon = new Forms.NotifyIcon { Text = "DeepL", Icon = CreateBlankIcon() };
        notifyIcon.MouseClick += (_, e) =>
        {
            if (e.Button == Forms.MouseButtons.Left)
            {
                trayIconViewModel.OpenMainWindowCommand.Execute(null);
            }
            else if (e.Button == Forms.MouseButtons.Right)
            {
                ShowPopup(popupContentFactory);
            }
        };
    }

    public void Show() => notifyIcon.Visible = true;

    public void Hide() => notifyIcon.Visible = false;

    private void ShowPopup(Func<TrayIconPopupContent> popupContentFactory)
    {
        if (popup is not null)
        {
            popup.IsOpen = false;
        }

        // The factory makes new content on each right click, so the menu shows the texts current
        // at that moment; StaysOpen set to false lets a click outside close it.
        popup = new Popup
        {
            Child = popupContentFactory(),
            Placement = PlacementMode.MousePoint,
            StaysOpen = false,
        };
        popup.IsOpen = true;
    }

    private static System.Drawing.Icon CreateBlankIcon()
    {
        // The bitmap is disposed on return, while the icon keeps the separate HICON handle that
        // GetHicon made from it.
        using var bitmap = new System.Drawing.Bitmap(16, 16);
        return System.Drawing.Icon.FromHandle(bitmap.GetHicon());
    }

    public void Dispose()
    {
        if (popup is not null)
        {
            popup.IsOpen = false;
        }

        notifyIcon.Visible = false;
        notifyIcon.Dispose();
    }
}
