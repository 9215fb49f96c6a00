/*
 * A PDF drop event that carries only the caller's view kind.
 */
namespace DeepL.Models.Statistics.Domain;

public class PdfFileDroppedStatistic(ViewOpenedKind viewOpenedKind) : ViewTrackingStatistic(viewOpenedKind)
{
}
