namespace DeepL.Models.FeatureGates;

/// <summary>
/// Feature Gate Manager Interface Prototype
/// </summary>
public interface IFeatureGatesManager
{
    /// <summary>
    /// Indicates if a Feature Gate is On or Off
    /// </summary>
    /// <param name="featureGate">Feature Gate Name Identifier</param>
    /// <returns></returns>
    bool IsOn(FeatureGate featureGate);
}
