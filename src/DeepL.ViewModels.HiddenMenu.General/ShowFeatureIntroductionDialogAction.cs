/*
 * Dialog-list entry captioned "Feature Introduction" that shows the assistant feature introduction
 * when run. Its display service arrives through a required init property instead of a constructor.
 * Action reads that property on every call, so the property must be set when the object is
 * created, before Action runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DeepL.ViewModels.FeatureIntroduction.Display;

namespace DeepL.ViewModels.HiddenMenu.General;

[SuppressMessage("ReSharper", "UnusedType.Global")] // see https://www.jetbrains.com/help/resharper/2021.2/Reducing_False_Positives.html#providing-hints
[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")] // see https://www.jetbrains.com/help/resharper/2021.2/Reducing_False_Positives.html#providing-hints
internal sealed class ShowFeatureIntroductionDialogAction : IShowDialogAction
{
    public string Caption => "Feature Introduction";
    public Action Action => () => DisplayAssistantFeatureIntroduction.Show();

    // disable initialization warning below
    #pragma warning disable CS8618, CS9264
    public required IDisplayAssistantFeatureIntroduction DisplayAssistantFeatureIntroduction { get; init; }
    #pragma warning restore CS8618, CS9264
}
