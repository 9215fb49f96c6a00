namespace DeepL.ViewModels.FeatureIntroduction.Assistant;

class AssemblyInfo;
