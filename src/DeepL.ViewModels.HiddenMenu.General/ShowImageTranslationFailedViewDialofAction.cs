/*
 * Dialog-list entry captioned "Image translation failed" whose Action shows the injected
 * failed-translation view.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DeepL.ViewModels.ImageTranslation.Display;

namespace DeepL.ViewModels.HiddenMenu.General;

[SuppressMessage("ReSharper", "UnusedType.Global")] // see https://www.jetbrains.com/help/resharper/2021.2/Reducing_False_Positives.html#providing-hints
[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")] // see https://www.jetbrains.com/help/resharper/2021.2/Reducing_False_Positives.html#providing-hints
internal sealed class ShowImageTranslationFailedViewDialogAction : IShowDialogAction
{
    public ShowImageTranslationFailedViewDialogAction(IDisplayImageTranslationFailedView displayImageTranslationFailedView)
    {
        // Unlike the feature introduction entry, the Show method group is captured once here, so
        // Action stays bound to this view instance.
        Action = displayImageTranslationFailedView.Show;
    }
    
    public string Caption => "Image translation failed";
    public Action Action { get; }
}
