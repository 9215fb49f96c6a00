using DeepL.Models.Statistics;
using DeepL.Views.Statistics;

namespace DeepL.ViewModels.Statistics;

// Would add the primary screen size and the main window size; the statistic's client information has no field
// for them yet, so nothing is added.
internal sealed class ResolutionStatisticEnricher(IResolutionOwner resolutionOwner) : IStatisticEnricher
{
    public void Enrich(Statistic statistic)
    {
    }
}
