/*
 * Backs one A/B experiment row in a diagnostic list and lets the user force a variant on it. The
 * Overwrite getter maps whatever the overwrite container holds for this experiment's name to A, B
 * or NotOverwritten. The setter either stores an override under the name and id or clears it. It
 * then raises change notifications for both Overwrite and ChoiceAndReason, so bound views re-read
 * the flag system's current choice. IsFilteredOut drives a free-text filter over the id, name and
 * type.
 */
using DeepL.Models.ABExperimentation;
using DeepL.Utilities.ABExperimentation;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.HiddenMenu.Experiments;

internal sealed class AbExperimentOverwriteViewModel : ViewModelBase, IAbExperimentOverwriteViewModel
{
    private readonly IAbFlagSystemOverwriteContainer flagSystemOverwriteContainer;
    private readonly IAbFlagSystem flagSystem;

    public int Id { get; }
    public string Name { get; }
    public AbExperimentType Type { get; }

    public AbExperimentOverwrite Overwrite
    {
        // Any value other than A or B, including the result when no override exists, shows as
        // NotOverwritten.
        get => flagSystemOverwriteContainer.TryGetOverwriteVariantFor(Name) switch
               {
                   AbVariant.A => AbExperimentOverwrite.A,
                   AbVariant.B => AbExperimentOverwrite.B,
                   _ => AbExperimentOverwrite.NotOverwritten,
               };
        set
        {
            // NotOverwritten, or any other enum value, falls through to Reset, which removes the
            // override for this name.
            if (value is AbExperimentOverwrite.A or AbExperimentOverwrite.B)
            {
                flagSystemOverwriteContainer.Overwrite(Name, Id, value == AbExperimentOverwrite.B ? AbVariant.B : AbVariant.A);
            }
            else
            {
                flagSystemOverwriteContainer.Reset(Name);
            }
            RaisePropertyChanged(nameof(Overwrite));
            // ChoiceAndReason is computed on every read and has no backing field, so it has to be
            // announced here or the view keeps showing the old choice.
            RaisePropertyChanged(nameof(ChoiceAndReason));
        }
    }

    public string ChoiceAndReason
    {
        get
        {
            IAbReasonedVariantChoice reasonedVariantChoice = flagSystem.ChooseReasonablyAVariantFor(Name);
            // Produces text such as "B (reason)", with the choice first and the reason in
            // parentheses.
            return $"{reasonedVariantChoice.Choice} ({reasonedVariantChoice.Reason})";
        }
    }

    public AbVariant Choice => flagSystem.ChooseVariantFor(Name);

    public AbExperimentOverwriteViewModel(int id, string name, AbExperimentType type, IAbFlagSystemOverwriteContainer flagSystemOverwriteContainer, IAbFlagSystem flagSystem)
    {
        Id = id;
        Name = name;
        Type = type;
        this.flagSystemOverwriteContainer = flagSystemOverwriteContainer;
        this.flagSystem = flagSystem;
    }

    /// <summary>
    /// Returns true when the filter text appears in none of the id, name or type, ignoring case.
    /// For example, id 42 with filter "4" is kept. An empty filter is contained in every string, so
    /// it hides nothing.
    /// </summary>
    public bool IsFilteredOut(string filterstring) => (Id.ToString().Contains(filterstring, StringComparison.InvariantCultureIgnoreCase)
                                                       || Name.Contains(filterstring, StringComparison.InvariantCultureIgnoreCase)
                                                       || Type.ToString().Contains(filterstring, StringComparison.InvariantCultureIgnoreCase)) == false;
}
