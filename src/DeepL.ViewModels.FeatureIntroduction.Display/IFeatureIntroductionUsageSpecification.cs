/*
 * Single boolean check telling callers whether feature introduction usage is allowed.
 */
namespace DeepL.ViewModels.FeatureIntroduction.Display;

public interface IFeatureIntroductionUsageSpecification
{
    bool IsAllowed();
}
