/*
 * Sets up the experiments grid and its text filter. On the first Loaded event, if the DataContext
 * is an experiment view model, it hooks column generation: hyperlink clicks go to the view model,
 * and combo box columns get the app style and write selections at once. It then calls Refresh.
 * Typing in the filter box refreshes the collection view, whose Filter handler keeps the matching
 * rows.
 */
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using DeepL.Utilities.DI;
using DeepL.ViewModels.HiddenMenu.Experiments;
using DeepL.Views.Ui.Themes;


namespace DeepL.Views.HiddenMenu;

[RegisterTransient]
public partial class HiddenMenuExperimentView : UserControl
{
    public HiddenMenuExperimentView(IAppSpecificResourcesProvider appSpecificResourcesProvider)
    {
        this.InitializeComponent();

        // Take(1) runs the setup once; without it every later Loaded event would add the column
        // handler again.
        _ = Observable.FromEventPattern<RoutedEventArgs>(this, "Loaded").Take(1).Subscribe(_ =>
        {
            // With any other DataContext the grid gets no column handling and no Refresh.
            if (this.DataContext is not IHiddenMenuExperimentViewModel viewModel) {
                return;
            }
            this.ExperimentsDataGrid.AutoGeneratingColumn += (_, eventArgs) =>
            {
                if (eventArgs.Column is DataGridHyperlinkColumn column) {
                    var style = new Style(typeof(TextBlock));
                    style.Setters.Add(new EventSetter(Hyperlink.ClickEvent,
                        new RoutedEventHandler((_, e2) =>
                        {
                            var uri = ((Hyperlink)e2.OriginalSource).NavigateUri;
                            viewModel.ShowExternalSite(uri.ToString());
                        })));
                    column.ElementStyle = style;
                }

                if (eventArgs.Column is DataGridComboBoxColumn boundComboColumn) {
                    if (appSpecificResourcesProvider.BasicComboBoxStyle is not null) {
                        boundComboColumn.EditingElementStyle = appSpecificResourcesProvider.BasicComboBoxStyle;
                    }

                    if (boundComboColumn.SelectedItemBinding is Binding selectedItemBinding) {
                        // PropertyChanged pushes a new selection to the source at once instead of
                        // waiting for the default trigger.
                        selectedItemBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    }
                }
            };

            viewModel.Refresh();
        });
    }

    private void ExperimentsFilter_OnFilter(object sender, FilterEventArgs e)
    {
        if (e.Item is not IAbExperimentOverwriteViewModel experimentRow) {
            return;
        }

        // Empty or whitespace text accepts every row; otherwise a row stays when IsFilteredOut
        // returns false.
        e.Accepted = string.IsNullOrWhiteSpace(this.ExperimentFilterTextBox.Text)
                || !experimentRow.IsFilteredOut(this.ExperimentFilterTextBox.Text);
    }

    private void ExperimentFilterTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        var collectionViewSource = (CollectionViewSource)this.Resources["ExperimentsFilter"];
        collectionViewSource.View.Refresh();
    }
}
