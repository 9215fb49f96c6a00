using System.Globalization;
using System.Windows.Data;

namespace DeepL.Views.Ui.Converters;

/// <summary>Base of the one-way value converters: subclasses implement <see cref="Convert" />.</summary>
public abstract class ConverterBase : IValueConverter
{
    public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

    public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
