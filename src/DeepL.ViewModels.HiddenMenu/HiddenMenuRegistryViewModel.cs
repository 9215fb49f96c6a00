/*
 * Exposes the registry manager's key infos ordered by FullName; OrderBy is deferred, so the
 * captured All sequence is re-sorted on each enumeration.
 */
using System.Collections.Generic;
using System.Linq;
using DeepL.Utilities.Registry;
using IoC.Attribute;

namespace DeepL.ViewModels.HiddenMenu;

[SingleInstance]
internal class HiddenMenuRegistryViewModel : IHiddenMenuRegistryViewModel
{
    public IEnumerable<IRegistryKeyInfo> AllRegistryKeyInfos { get; }

    public HiddenMenuRegistryViewModel(IRegistryManager registryManager)
    {
        AllRegistryKeyInfos = registryManager.All.OrderBy(keyInfo => keyInfo.FullName);
    }
}
