/*
 * Carries the type, the text and one required action of a system notification. An optional second
 * action's text and command are both null when not given.
 */
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Notifications;

/// <summary>A notification for the system (a Windows toast), published through <c>IEventPublisher</c>, with up to two actions.</summary>
public sealed class SystemNotification
{
    public SystemNotification(SystemNotificationType type, string text, string actionText, SimpleCommand action,
                              string? secondActionText = null, SimpleCommand? secondAction = null)
    {
        Type = type;
        Text = text;
        ActionText = actionText;
        Action = action;
        SecondActionText = secondActionText;
        SecondAction = secondAction;
    }

    public SystemNotificationType Type { get; }

    public string Text { get; }

    public string ActionText { get; }

    public SimpleCommand Action { get; }

    public string? SecondActionText { get; }

    public SimpleCommand? SecondAction { get; }
}
