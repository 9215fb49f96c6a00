using System.Globalization;

namespace DeepL.Views.Localization;

/// <summary>Adjusts a UI culture before the app uses it.</summary>
public interface IUiCultureInfoHandler
{
    /// <summary>The culture to use instead of <paramref name="cultureInfo"/>; <paramref name="cultureInfo"/> itself if this handler doesn't apply.</summary>
    CultureInfo Handle(CultureInfo cultureInfo);
}
