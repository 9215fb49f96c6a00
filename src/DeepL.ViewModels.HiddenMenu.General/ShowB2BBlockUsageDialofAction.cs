/*
 * Dialog-list entry captioned "B2B Block Free Usage Wall" whose Action shows the injected
 * block-usage view.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DeepL.ViewModels.B2B.BlockUsage;

namespace DeepL.ViewModels.HiddenMenu.General;

[SuppressMessage("ReSharper", "UnusedType.Global")] // see https://www.jetbrains.com/help/resharper/2021.2/Reducing_False_Positives.html#providing-hints
[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")] // see https://www.jetbrains.com/help/resharper/2021.2/Reducing_False_Positives.html#providing-hints
public class ShowB2BBlockUsageDialogAction : IShowDialogAction
{
    public ShowB2BBlockUsageDialogAction(IDisplayBlockUsageView displayBlockUsageView)
    {
       // The Show method group is bound once here, so Action always targets this particular view
       // instance.
       Action = displayBlockUsageView.Show;
    }

    public string Caption => "B2B Block Free Usage Wall";
    public Action Action { get; }
}
