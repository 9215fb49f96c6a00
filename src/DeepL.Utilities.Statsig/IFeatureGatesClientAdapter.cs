namespace DeepL.Utilities.Statsig;

/// <summary>
/// The Statsig implementation initializes lazily, so a first call may wait through retries and
/// throw FeatureGatesClientInitializationException.
/// </summary>
public interface IFeatureGatesClientAdapter
{
    /// <summary>
    /// Updates the user information in StatSig, used for evaluating feature gates
    /// </summary>
    Task UpdateUserAsync(ClientInstanceInfo clientInstanceInfo);

    /// <summary>
    /// Checks if a feature gate is enabled for the given user
    /// </summary>
    /// <param name="gate">The name of the feature gate to evaluate</param>
    /// <param name="clientInstanceInfo">The client instance containing user identification information</param>
    /// <returns>True if the feature gate is enabled, false otherwise</returns>
    Task<bool> CheckGateAsync(string gate, ClientInstanceInfo clientInstanceInfo);
}
