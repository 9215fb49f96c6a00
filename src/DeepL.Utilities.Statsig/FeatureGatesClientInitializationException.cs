/*
 * Raised when the feature-gate client cannot initialize, and can wrap the underlying failure
 * together with its message.
 */
namespace DeepL.Utilities.Statsig;

public class FeatureGatesClientInitializationException : Exception
{
    public FeatureGatesClientInitializationException() { }

    public FeatureGatesClientInitializationException(Exception ex) : base(ex.Message, ex) { }
}
