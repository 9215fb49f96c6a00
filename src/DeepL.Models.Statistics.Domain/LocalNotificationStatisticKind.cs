/*
 * Distinguishes a local notification being displayed from being clicked.
 */
namespace DeepL.Models.Statistics.Domain;

public enum LocalNotificationStatisticKind
{
    Display,
    Clicked
}
