/*
 * Picks the block-wall variant for a user, or returns the anonymous login variant directly.
 */
using DeepL.Models.Oidc.Api;

namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IBlockAccountViewModelFactory
{
    IBlockAccountViewModel GetInstance(IUser user);
    IBlockAccountViewModel GetAnonymousAccountViewModel();
}
