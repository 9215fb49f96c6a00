/*
 * Records a click on the document formality control; the view kind is fixed to DocTrans.
 */
namespace DeepL.Models.Statistics.Domain;

/// <summary>
/// Formality defaults to Unspecified, so a ButtonClicked event can be built from the kind alone.
/// </summary>
public class DocTransFormalityStatistic(
    DocTransFormalityStatistic.Kind kind,
    DocTransStatisticFormality selectedFormality = DocTransStatisticFormality.Unspecified)
    : ViewTrackingStatistic(ViewOpenedKind.DocTrans)
{
    public enum Kind
    {
        ButtonClicked,
        ItemClicked
    }

    public Kind ClickKind { get; } = kind;
    public DocTransStatisticFormality SelectedFormality { get; } = selectedFormality;
}
