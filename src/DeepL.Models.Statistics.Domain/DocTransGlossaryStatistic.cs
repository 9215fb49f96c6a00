/*
 * Records a button or item click on the document glossary control, with the view kind fixed to
 * DocTrans.
 */
namespace DeepL.Models.Statistics.Domain;

public class DocTransGlossaryStatistic(
    DocTransGlossaryStatistic.Kind kind)
    : ViewTrackingStatistic(ViewOpenedKind.DocTrans)
{
    public enum Kind
    {
        ButtonClicked,
        ItemClicked
    }

    public Kind ClickKind { get; } = kind;
}
