using Microsoft.Toolkit.Uwp.Notifications;
using System;

namespace DeepL.Utilities.WindowsToast;

/// <summary>
/// Interface for the toast builder class. Implementations should provide a set of builder methods for customising a
/// toast that should be shown once customisation is complete. It is assumed that implementations will wrap and delegate
/// responsibility to one or more building classes from Microsoft.Toolkit.Uwp.Notifications.
/// </summary>
public interface IWindowsToastBuilder
{
    /// <summary>
    /// Adds a new line of text to the toast
    /// </summary>
    /// <param name="text">
    /// Text to append to the toast.
    /// </param>
    IWindowsToastBuilder WithText(string text);

    /// <summary>
    /// Configures the toast to be shown on a local schedule, with the provided delay
    /// </summary>
    /// <param name="delayValue">
    /// Time that the toast will be delayed before being shown, from the point at which <see cref="Show"/> is called
    /// </param>
    IWindowsToastBuilder WithDelay(TimeSpan delayValue);

    /// <summary>
    /// Adds a clickable button to the toast
    /// </summary>
    /// <param name="buttonContent">
    /// The label for the button
    /// </param>
    /// <param name="actionName">
    /// Choice of name by the creator, used to differentiate button clicks from other activations
    /// </param>
    IWindowsToastBuilder WithButton(string buttonContent, string actionName);

    /// <summary>
    /// Finalises toast customisation, then ask WindowsToast to show the toast
    /// </summary>
    /// <returns>The conversationId of the shown toast</returns>
    Guid Show();
}

internal class WindowsToastBuilder : IWindowsToastBuilder
{
    private TimeSpan? delay;
    private readonly ToastContentBuilder toastContentBuilder = new();
    private readonly Guid conversationId;


    public WindowsToastBuilder()
    {
        // One id is made per builder. It is set as a toast-level argument so every activation of
        // this toast carries it, and Show returns the same value.
        conversationId = Guid.NewGuid();
        toastContentBuilder.AddArgument("conversationId", conversationId.ToString());
    }

    public IWindowsToastBuilder WithText(string text)
    {
        toastContentBuilder.AddText(text);
        return this;
    }

    public IWindowsToastBuilder WithDelay(TimeSpan delayValue)
    {
        // Later calls overwrite earlier ones. Without any call, Show displays the toast
        // immediately.
        delay = delayValue;
        return this;
    }

    public IWindowsToastBuilder WithButton(string buttonContent, string actionName)
    {
        // A null or empty label skips the button entirely. actionName is not checked.
        if (!string.IsNullOrEmpty(buttonContent))
        {
            // "action" must match the key WindowsToastActivationObserver reads into ActionId.
            toastContentBuilder.AddButton(new ToastButton().SetContent(buttonContent).AddArgument("action", actionName));
        }
        return this;
    }

    public Guid Show()
    {
        // Nothing stops a second call, and every toast shown by this builder shares one
        // conversationId.
        if (!delay.HasValue)
        {
            toastContentBuilder.Show();
        }
        else
        {
            // The time is local and counted from this call. For example, a 30-second delay at
            // 10:00:00 schedules the toast for 10:00:30.
            toastContentBuilder.Schedule(DateTime.Now.Add(delay.Value));
        }

        return conversationId;
    }
}
