namespace DeepL.ViewModels.Helper;

/// <summary>Same member names as System.Windows.FlowDirection, so a binding converts it.</summary>
public enum FlowDirectionViewModel
{
    LeftToRight,
    RightToLeft
}
