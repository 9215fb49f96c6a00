/*
 * Compares a settings version against the fixed expected version 21. It shows an OK dialog saying
 * the environment settings are outdated only when the hidden menu is available and the given
 * version is lower. Equal or newer versions, or an unavailable hidden menu, produce no dialog.
 */
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu.Display;

namespace DeepL.ViewModels.HiddenMenu;

internal class SettingsVersionChecker : ISettingsVersionChecker
{
    public int ExpectedVersion => 21;

    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private readonly IDisplayMessageBox displayMessageBox;
    private readonly IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory;

    public SettingsVersionChecker(IHiddenMenuAvailable hiddenMenuAvailable,
        IDisplayMessageBox displayMessageBox, IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory)
    {
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        this.displayMessageBox = displayMessageBox;
        this.messageBoxButtonInfoFactory = messageBoxButtonInfoFactory;
    }

    public void CheckVersionAndShowDialog(int version)
    {
        // For example, version 20 shows the dialog, while 21 or 22 does not.
        if (hiddenMenuAvailable.IsHiddenMenuAvailable && version < ExpectedVersion)
        {
            displayMessageBox.ShowDialog(
                "Outdated environment settings",
                "Your current environment settings seem to be outdated. This can invoke issues running the app. Please consider getting the newest version.",
                messageBoxButtonInfoFactory.CreateOk());
        }
    }
}
