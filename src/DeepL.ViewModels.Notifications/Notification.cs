using System;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Notifications;

/// <summary>An in-app notification, published through <c>IEventPublisher</c> and shown by the notifications view model.</summary>
public sealed class Notification
{
    public Notification(string text)
    {
        Text = text;
    }

    public Notification(string text, string actionText, SimpleCommand action)
        : this(text)
    {
        ActionText = actionText;
        Action = action;
    }

    public string Text { get; }

    public string? ActionText { get; }

    public SimpleCommand? Action { get; }

    // How long the notification stays when nobody closes it (callers set 5 or 10 s; the default is a guess).
    public TimeSpan Lifetime { get; init; } = TimeSpan.FromSeconds(3);
}
