/*
 * How far the feature introduction has gone. Unknown is the enum's zero value, so it is also the
 * default.
 */
namespace DeepL.Models.OptionsHandling;

public enum FeatureIntroductionState
{
    Unknown,
    NotStarted,
    Completed,
}
