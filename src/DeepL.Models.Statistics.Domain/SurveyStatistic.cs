/*
 * Records a survey balloon event, always under the Translator view through ViewOpenedStatistic.
 */
namespace DeepL.Models.Statistics.Domain;

public class SurveyStatistic(SurveyStatistic.SurveyStatisticType type) : ViewOpenedStatistic(ViewOpenedKind.Translator)
{
    public SurveyStatisticType Type { get; } = type;

    public enum SurveyStatisticType
    {
        BaloonDisplayed,
        LinkClicked,
        BaloonClosed
    }
}
