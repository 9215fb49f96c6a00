/*
 * Maps a browser status to the visibility of content shown while the browser works. Error, Offline
 * and NotAvailable collapse it. Any other status, or a value that is not a BrowserStatus, leaves
 * it visible.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using DeepL.ViewModels.Browser;
using DeepL.Views.Ui.Converters;

namespace DeepL.Views.Browser;

public class BrowserErrorNotVisibilityConverter : ConverterBase
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is BrowserStatus browserStatus)
        {
            var visibleStates = new[] { BrowserStatus.Error, BrowserStatus.Offline, BrowserStatus.NotAvailable };

            if (visibleStates.Contains(browserStatus))
                return Visibility.Collapsed;
        }
        return Visibility.Visible;
    }
}
