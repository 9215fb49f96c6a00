/*
 * UI theme as reported in statistics; Undefined is the zero default.
 */
namespace DeepL.Models.Statistics.ClientInformation;

public enum StatisticUiTheme
{
    Undefined,
    Light,
    Dark,
    System
}
