/*
 * Contract for deciding whether the app may currently be used; B2BFreeUsageAllowedSpecification
 * implements it.
 */
namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IB2BAppUsageSpecification
{
    bool IsAllowed();
}
