namespace DeepL.Models.FeatureGates;

/// <summary> Defines the available feature gates
/// <para>See <see cref="IFeatureGatesManager"/> and <see cref="FeatureGatesManager"/></para>
/// </summary>
public enum FeatureGate
{
    /// <summary>
    /// Default value. If this value is returned the gate value was not specified.
    /// </summary>
    Unspecified=0,
    
    /// <summary>
    /// This is a test gate.
    /// </summary>
    [FeatureGateValue("windows-test-gate")]
    WindowsTestGate=1,
    
    /// <summary>
    /// This feature gate is used for setting up and checking the Windows regionalization settings
    /// (PT-1598 - Regionalization of Windows Clients)
    /// </summary>
    [FeatureGateValue("pt-1598-ecosystem-windows-regionalization-support")]
    RegionalizationSupportGate=2,
    
    /// <summary>
    /// This feature gate allows for activating the usage history Feature in DeepL Windows.
    /// </summary>
    [FeatureGateValue("pt-1446-send-feature-usage-history")]
    SendFeatureUsageHistoryGate = 3,
    // revision skew: UrlResolverFactory names the regionalization gate (cell addresses, RegionalizedUrlResolver) NextGenCheckout
    [FeatureGateValue("pt-1598-ecosystem-windows-regionalization-support")]
    NextGenCheckout = RegionalizationSupportGate,
}
