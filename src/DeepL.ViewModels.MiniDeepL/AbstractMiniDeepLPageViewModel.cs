/*
 * Base for Mini DeepL page view models that turns changes of IsSelected into OnSelect and
 * OnDeselect callbacks for derived pages to override. Title and identifier are left to the derived
 * class.
 */
using DeepL.Models.ContextualPopup;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.MiniDeepL;

public abstract class AbstractMiniDeepLPageViewModel : ViewModelBase, IMiniDeepLPageViewModel
{
    private bool isSelected;

    public abstract string TabTitle { get; }

    public abstract ContextualPopupPageIdentifier Identifier { get; }

    public bool IsSelected
    {
        get => isSelected;
        set
        {
            // The hooks run only when the value actually changes, so setting true on a page that
            // is already selected does not call OnSelect again.
            if (SetAndRaisePropertyChanged(ref isSelected, value))
            {
                if (value)
                {
                    OnSelect();
                }
                else
                {
                    OnDeselect();
                }
            }
        }
    }

    protected virtual void OnSelect()
    {
    }

    protected virtual void OnDeselect()
    {
    }
}
