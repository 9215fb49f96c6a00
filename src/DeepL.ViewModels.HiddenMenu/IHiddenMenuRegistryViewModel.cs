/*
 * Exposes registry key information as a plain enumerable.
 */
using DeepL.Utilities.Registry;

namespace DeepL.ViewModels.HiddenMenu;

public interface IHiddenMenuRegistryViewModel
{
    IEnumerable<IRegistryKeyInfo> AllRegistryKeyInfos { get; }
}
