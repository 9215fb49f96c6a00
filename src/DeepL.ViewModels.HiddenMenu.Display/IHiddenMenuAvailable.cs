namespace DeepL.ViewModels.HiddenMenu.Display;

/// <summary>Whether the developer (hidden) menu and the developer-only settings are enabled on this machine.</summary>
public interface IHiddenMenuAvailable
{
    bool IsHiddenMenuAvailable { get; }
}
