/*
 * Right-to-left when the culture's text info reads right to left, otherwise left-to-right.
 */
using System.Globalization;

namespace DeepL.ViewModels.Helper;

public static class CultureInfoFlowDirectionExtensions
{
    public static FlowDirectionViewModel DetermineFlowDirection(this CultureInfo cultureInfo) =>
        cultureInfo.TextInfo.IsRightToLeft ? FlowDirectionViewModel.RightToLeft : FlowDirectionViewModel.LeftToRight;
}
