/*
 * Captures the current region once, at construction, and exposes it; later region changes are not
 * picked up.
 */
using System.Globalization;
using DeepL.Utilities.Culture;

namespace DeepL.ViewModels.HiddenMenu;

internal class RegionInfoViewModel : IRegionInfoViewModel
{
    public RegionInfo CurrentRegionInfo { get; }
        
    public RegionInfoViewModel(ICurrentRegionInfo currentRegionInfo)
    {
        CurrentRegionInfo = currentRegionInfo.CurrentRegion;
    }
}
