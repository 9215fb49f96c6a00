namespace DeepL.Persistence.FeatureUsageHistory;

internal class AssemblyInfo
{
}
