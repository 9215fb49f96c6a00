/*
 * Code-behind that only loads the nudge's XAML content.
 */
using DeepL.Utilities.DI;

namespace DeepL.Views.Assistant;

public partial class AssistantNudge : ITransient
{
    public AssistantNudge()
    {
        InitializeComponent();
    }
}
