using System.Globalization;
using System.Windows;

namespace DeepL.Views.Ui.Converters;

/// <summary>Negates a bool: true switches a control off (IsEnabled) or hides it (Visibility).</summary>
public sealed class InverseBooleanConverter : ConverterBase
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        targetType == typeof(Visibility) ? (value is true ? Visibility.Collapsed : Visibility.Visible) : value is not true;
}
