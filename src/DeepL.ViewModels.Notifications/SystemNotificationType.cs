/*
 * Kinds of system notification: visible in the foreground, or an error.
 */
namespace DeepL.ViewModels.Notifications;

public enum SystemNotificationType
{
    ForegroundVisible,
    Error,
}
