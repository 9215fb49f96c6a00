/*
 * Builds the standard message box buttons (Ok, Ok that also cancels, Cancel, No and Yes) as
 * MessageBoxButtonInfo.
 */
namespace DeepL.ViewModels.Dialogs.Display;

public interface IMessageBoxButtonInfoFactory
{
    MessageBoxButtonInfo CreateOk();
    MessageBoxButtonInfo CreateOkWithCancel();
    MessageBoxButtonInfo CreateCancel();
    MessageBoxButtonInfo CreateNo();
    MessageBoxButtonInfo CreateYes();
}
