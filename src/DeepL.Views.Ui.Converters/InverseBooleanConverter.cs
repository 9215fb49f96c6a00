using System.Globalization;

namespace DeepL.Views.Ui.Converters;

/// <summary>Negates a bool, so that a read-only flag can switch a control off through IsEnabled.</summary>
public sealed class InverseBooleanConverter : ConverterBase
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is not true;
}
