/*
 * An event with no fields of its own; construction only calls the parameterless base constructor.
 */
namespace DeepL.Models.Statistics.Domain;

public class AppQuitStatistic : Statistic
{
    public AppQuitStatistic() : base()
    {
    }
}
