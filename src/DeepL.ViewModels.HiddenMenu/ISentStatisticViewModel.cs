/*
 * Read-only row for one sent statistics event: id, name, JSON, success, timestamp text and page.
 */
namespace DeepL.ViewModels.HiddenMenu;

public interface ISentStatisticViewModel
{
    int EventId { get; }
    string EventName { get; }
    string Json { get; }
    bool IsSuccess { get; }
    string TimestampText { get; }
    string PageName { get; }
}
