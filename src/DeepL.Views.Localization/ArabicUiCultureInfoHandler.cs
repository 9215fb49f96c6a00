using System.Globalization;

namespace DeepL.Views.Localization;

/// <summary>Arabic UI cultures whose default calendar is a Hijri one show dates in the Gregorian calendar.</summary>
internal sealed class ArabicUiCultureInfoHandler : IUiCultureInfoHandler
{
    public CultureInfo Handle(CultureInfo cultureInfo)
    {
        if (cultureInfo.TwoLetterISOLanguageName != "ar" || cultureInfo.DateTimeFormat.Calendar is GregorianCalendar)
        {
            return cultureInfo;
        }

        var gregorian = cultureInfo.OptionalCalendars.OfType<GregorianCalendar>().FirstOrDefault();
        if (gregorian is null)
        {
            return cultureInfo;
        }

        var adjusted = (CultureInfo)cultureInfo.Clone();
        adjusted.DateTimeFormat.Calendar = gregorian;
        return CultureInfo.ReadOnly(adjusted);
    }
}
