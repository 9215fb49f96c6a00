/*
 * Exposes RegionInfo.CurrentRegion on every access, keeping no copy here.
 */
using System.Globalization;
using DeepL.Utilities.Culture;
using DeepL.Utilities.DI;

namespace DeepL.Views.Localization;

internal sealed class CurrentRegionInfo : ICurrentRegionInfo, IContainerInstance
{
    public RegionInfo CurrentRegion => RegionInfo.CurrentRegion;
}
