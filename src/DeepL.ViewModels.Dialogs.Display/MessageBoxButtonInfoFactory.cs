/*
 * Builds the standard message box buttons. Each label is read from
 * currentTextsViewModel.CurrentTexts when the method is called, so every button carries the texts
 * current at the moment it is created. Ok and Yes are primary and marked as the default. Cancel
 * and No are secondary and marked as cancel.
 */
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Dialogs.Display;

[CompositeConstructor]
internal class MessageBoxButtonInfoFactory(ICurrentTextsViewModel currentTextsViewModel) : IMessageBoxButtonInfoFactory
{
    public MessageBoxButtonInfo CreateOk() => new()
    {
        Text = currentTextsViewModel.CurrentTexts.app_ok,
        Style = MessageBoxButtonStyle.Primary,
        IsDefault = true,
        AnswerWhenSelected = MessageBoxAnswer.Ok,
        AutomationId = "MessageBox_OkButton"
    };

    /// <summary>
    /// Like CreateOk, but also flagged IsCancel. This gives a one-button box the cancel button that
    /// the ShowDialog docs ask for, and that button still answers Ok.
    /// </summary>
    public MessageBoxButtonInfo CreateOkWithCancel() => new()
    {
        Text = currentTextsViewModel.CurrentTexts.app_ok,
        Style = MessageBoxButtonStyle.Primary,
        IsDefault = true,
        IsCancel = true,
        AnswerWhenSelected = MessageBoxAnswer.Ok,
        AutomationId = "MessageBox_OkButton"
    };

    /// <summary>
    /// Answers Cancel. Pair it with CreateOk or CreateYes, which provide the IsDefault button.
    /// </summary>
    public MessageBoxButtonInfo CreateCancel() => new()
    {
        Text = currentTextsViewModel.CurrentTexts.cancel,
        Style = MessageBoxButtonStyle.Secondary,
        IsCancel = true,
        AnswerWhenSelected = MessageBoxAnswer.Cancel,
        AutomationId = "MessageBox_CancelButton"
    };

    /// <summary>
    /// Flagged IsCancel, so in a Yes/No box the No button is the cancel button and answers No.
    /// </summary>
    public MessageBoxButtonInfo CreateNo() => new()
    {
        Text = currentTextsViewModel.CurrentTexts.button_text_no,
        Style = MessageBoxButtonStyle.Secondary,
        IsCancel = true,
        AnswerWhenSelected = MessageBoxAnswer.No,
        AutomationId = "MessageBox_NoButton"
    };

    public MessageBoxButtonInfo CreateYes() => new()
    {
        Text = currentTextsViewModel.CurrentTexts.button_text_yes,
        Style = MessageBoxButtonStyle.Primary,
        IsDefault = true,
        AnswerWhenSelected = MessageBoxAnswer.Yes,
        AutomationId = "MessageBox_YesButton"
    };
}
