using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace DeepL.Views.About;

/// <summary>
/// The main window's About page, built in code (its XAML was not shipped): the app version (a click copies it), the
/// log export (with its in-progress text), the license page (opens License.html in the browser), and the licenses where
/// they are shown (a license opens in the browser; the selected one's text is shown below the list).
/// </summary>
internal sealed class AboutControl : UserControl
{
    public AboutControl(AboutControlContext context)
    {
        DataContext = context;
        var panel = new StackPanel { Margin = new Thickness(24) };
        panel.Children.Add(Bound(new TextBlock { FontSize = 20 }, TextBlock.TextProperty, "CurrentTextsViewModel.CurrentTexts.barMenu_about_item"));
        panel.Children.Add(Command(Bound(new Button(), ContentProperty, "AboutViewModel.Version"), "AboutViewModel.CopyAppVersionCommand"));
        panel.Children.Add(Command(Bound(new Button(), ContentProperty, "CurrentTextsViewModel.CurrentTexts.exportLogFiles_title"), "LoggingViewModel.ExportLogFileCommand"));
        var exporting = Bound(new TextBlock(), TextBlock.TextProperty, "CurrentTextsViewModel.CurrentTexts.exportLogFiles_inProgress");
        exporting.SetBinding(VisibilityProperty, new Binding("LoggingViewModel.IsExportingLogFiles") { Converter = new BooleanToVisibilityConverter() });
        panel.Children.Add(exporting);
        panel.Children.Add(Command(Bound(new Button(), ContentProperty, "CurrentTextsViewModel.CurrentTexts.about_licenses"), "AboutViewModel.OpenLicenseCommand"));

        var licenses = new ListBox { DisplayMemberPath = "Name" };
        Bound(licenses, ItemsControl.ItemsSourceProperty, "AboutViewModel.Licenses");
        licenses.SetBinding(Selector.SelectedItemProperty, new Binding("AboutViewModel.SelectedLicense") { Mode = BindingMode.TwoWay });
        licenses.SetBinding(VisibilityProperty, new Binding("AboutViewModel.ShowLicenses") { Converter = new BooleanToVisibilityConverter() });
        licenses.MouseDoubleClick += (_, _) => context.AboutViewModel.OpenCurrentLicenseUrlCommand.Execute(null);
        panel.Children.Add(licenses);
        panel.Children.Add(Bound(new TextBlock { TextWrapping = TextWrapping.Wrap }, TextBlock.TextProperty, "AboutViewModel.SelectedLicense.LicenseText"));
        Content = new ScrollViewer { Content = panel };
    }

    private static T Bound<T>(T element, DependencyProperty property, string path) where T : FrameworkElement
    {
        element.SetBinding(property, new Binding(path));
        return element;
    }

    private static Button Command(Button button, string path) => Bound(button, Button.CommandProperty, path);
}
