/*
 * Records a click that leaves the app, with tracking values for campaign, medium and a per-event
 * id.
 */
using DeepL.Models.Utm;
using DeepL.Utilities.Url;

namespace DeepL.Models.Statistics.Domain;

public class ClickoutStatistic(
    ClickoutStatistic.ClickoutType type,
    ViewOpenedKind viewOpenedKind) : ViewTrackingStatistic(viewOpenedKind)
{
    public enum ClickoutType
    {
        ProClickout,
        WriteProClickout,
        ExternalClickout,
        FreeRegistration,
        AccountUpgrade,
        SignUp,
    }

    public ClickoutType Type { get; } = type;
    /// <summary>
    /// A new random id for each instance unless an initializer supplies one.
    /// </summary>
    public Guid Cid { get; init; } = Guid.NewGuid();
    public string? UtmCampaign { get; init; }
    /// <summary>
    /// Derived from the Windows medium value through ToParameterString; an initializer can override
    /// it.
    /// </summary>
    public string UtmMedium { get; init; } = Utm.UtmMedium.Windows.ToParameterString();
    public IUrl? VisitedUrl { get; init; }

    /// <summary>
    /// Static and constant, so it is the same for every instance and is not stored per event.
    /// </summary>
    public static string UtmSource => "windows";
}
