namespace DeepL.Models.OptionsHandling;

// The pages of the features modal the user has seen.
public interface IFeaturesModalPageConfigurationHandling
{
    bool IsFeaturesModalPageIdentifierVisited(int identifier);

    void AddVisitedFeaturesModalPageIdentifer(int identifier);

    void RemoveVisitedFeaturesModalPageIdentifier(int identifier);

    void ClearVisitedFeaturesModelPageIdentifiers();
}
