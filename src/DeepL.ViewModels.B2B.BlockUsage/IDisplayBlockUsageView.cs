/*
 * Shows the block-usage view; IsShowing lets callers avoid showing it twice.
 */
namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IDisplayBlockUsageView
{
    bool IsShowing { get; }

    void Show();
}
