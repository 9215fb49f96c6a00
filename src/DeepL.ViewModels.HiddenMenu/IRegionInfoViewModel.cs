/*
 * Exposes the current region info for display.
 */
using System.Globalization;

namespace DeepL.ViewModels.HiddenMenu;

public interface IRegionInfoViewModel
{
    RegionInfo CurrentRegionInfo { get; }
}
