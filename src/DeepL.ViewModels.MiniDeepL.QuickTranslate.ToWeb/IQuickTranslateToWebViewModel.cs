/*
 * Contract for leaving quick translate for the full app, either through a bound command or through
 * a direct call with a trigger.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb;

public interface IQuickTranslateToWebViewModel
{
    ICommand OpenDeepLCommand
    {
        get;
    }

    Task OpenDeepLAppAsync(MiniDeepLQuickTranslateTrigger trigger);
}
