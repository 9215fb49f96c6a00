/*
 * Keeps an editable list of name/value query parameter view models for one page and writes it back
 * through the parent web view view model whenever it changes. Items are built from the starting
 * tuples by the injected factory. The add and delete commands change the private collection, call
 * the parent's Save, then rebuild one merged subscription over every item's property changes, so
 * edits to a name or value also save. Consumers only see the read-only wrapper, and Dispose
 * releases the subscriptions gathered in the composite disposable.
 */
using DeepL.ViewModels.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using DeepL.Utilities.Extensions;

namespace DeepL.ViewModels.HiddenMenu.WebView;

public class HiddenMenuManageQueryParametersViewModel : ViewModelBase, IHiddenMenuManageQueryParametersViewModel, IDisposable
{
    /// <summary>
    /// Holds the current merged item subscription; assigning a new one to a SerialDisposable
    /// disposes the previous one, so each rebuild replaces rather than stacks subscriptions.
    /// </summary>
    private readonly SerialDisposable propertiesSubscription = new();
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IHiddenMenuWebViewViewModel baseViewModel;

    private readonly ObservableCollection<IHiddenMenuQueryParameterViewModel> queryParameters;
    private IHiddenMenuQueryParameterViewModel? selectedQueryParameter;

    public ReadOnlyObservableCollection<IHiddenMenuQueryParameterViewModel> QueryParameters { get; }

    public IHiddenMenuQueryParameterViewModel? SelectedQueryParameter
    {
        get => selectedQueryParameter;
        set
        {
            if (SetAndRaisePropertyChanged(ref selectedQueryParameter, value))
            {
                RaisePropertyChanged(nameof(HasSelectedQueryParameter));
            }
        }
    }

    public bool HasQueryParameters => QueryParameters.Any();

    public bool HasSelectedQueryParameter => selectedQueryParameter is not null;

    public ICommand AddParameterCommand { get; }

    public ICommand DeleteParameterCommand { get; }

    public HiddenMenuManageQueryParametersViewModel(
        IEnumerable<Tuple<string, string>> startingQueryParameters,
        IHiddenMenuWebViewViewModel baseViewModel,
        Func<Tuple<string, string>, IHiddenMenuQueryParameterViewModel> hiddenMenuQueryParameterViewModelFactory)
    {
        this.baseViewModel = baseViewModel;
        propertiesSubscription.DisposeLaterBy(compositeDisposable);

        queryParameters = new ObservableCollection<IHiddenMenuQueryParameterViewModel>(
            startingQueryParameters.Select(hiddenMenuQueryParameterViewModelFactory));

        // HasQueryParameters is computed on each read, so any add or remove has to raise its
        // notification explicitly.
        queryParameters.ObserveCollectionChanges()
            .Subscribe(changes => RaisePropertyChanged(nameof(HasQueryParameters))).DisposeLaterBy(compositeDisposable);

        QueryParameters = new ReadOnlyObservableCollection<IHiddenMenuQueryParameterViewModel>(queryParameters);

        AddParameterCommand = new SimpleCommand(() =>
        {
            // New entries start with placeholder name and value; adding twice gives two entries
            // named PropertyName, which the parent's save collapses to the first.
            queryParameters.Add(hiddenMenuQueryParameterViewModelFactory(new Tuple<string, string>("PropertyName", "Value")));

            SaveQueryParameters();

            // The previous merged subscription only covers the items present when it was built, so
            // it is rebuilt to include the new item.
            ObserveQueryParameters();
        });

        DeleteParameterCommand = new SimpleCommand(() =>
        {
            // With nothing selected the command does nothing.
            if (SelectedQueryParameter is not null)
            {
                queryParameters.Remove(SelectedQueryParameter);

                SaveQueryParameters();

                // Rebuilding drops the removed item from the merged stream, so its later changes
                // no longer trigger saves.
                ObserveQueryParameters();

                SelectedQueryParameter = null;
            }
        });

        ObserveQueryParameters();
    }

    private void ObserveQueryParameters()
    {
        // Merges each item's ObserveProperty stream into one, and any emission saves the whole
        // set; with an empty collection the merge completes at once and nothing is saved until the
        // next rebuild.
        propertiesSubscription.Disposable = queryParameters.Select(vm => vm.ObserveProperty()).Merge().Subscribe(_ => SaveQueryParameters());
    }

    private void SaveQueryParameters()
    {
        // The parent's Save writes all three page lists, not only this one.
        baseViewModel.Save();
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
