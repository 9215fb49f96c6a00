using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using DeepL.ViewModels.Browser;
using DeepL.Views.Ui.Converters;

namespace DeepL.Views.Browser;

// Visible when the browser status is one of the states the parameter names ("Error,Offline"); a leading "!" inverts it.
public sealed class BrowserStatusVisibilityConverter : ConverterBase
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var names = (string)parameter;
        var isListed = value is BrowserStatus status && names.TrimStart('!').Split(',').Any(name => Enum.Parse<BrowserStatus>(name.Trim()) == status);
        return isListed != names.StartsWith('!') ? Visibility.Visible : Visibility.Collapsed;
    }
}
