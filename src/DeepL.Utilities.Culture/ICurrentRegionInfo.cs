using System.Globalization;

namespace DeepL.Utilities.Culture;

public interface ICurrentRegionInfo
{
    /// <summary>The operating system's region.</summary>
    RegionInfo CurrentRegion { get; }
}
