using System;
using System.IO;
using System.Linq;
using DeepL.Models.Oidc;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.FeaturesModal;

public sealed class FeaturesModalTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-features-modal-").FullName;

    // The page view models and the modal as the container and FeaturesModalView join them, for a free user.
    private (FeaturesModalViewModel Modal, FeaturesModalReadState ReadState, IFeaturesModalPageViewModel Dictionary, IFeaturesModalPageViewModel Formality)
        Open(FeaturesModalPageIdentifier startPage)
    {
        var texts = new CurrentTextsViewModel();
        var events = new EventAggregator();
        var pageConfiguration = new DialogConfigurationConfigurationHandling(OptionsRepositories.Open(directory));
        var currentUser = new CurrentUser(new UserFeaturesOverride(), new ServerInformation(new SettingsDto { Server = "live" }), NullLogger.Instance)
        {
            User = TestUsers.Free
        };
        var features = new CurrentUserFeatures(NullLogger.Instance, currentUser);

        var formality = new FormalityPageViewModel(features, Inert.Of<IDisplayExternalSites>(), new ImmediateSchedulers())
        {
            CurrentTextsViewModel = texts, FeaturesModalPageConfigurationConfiguration = pageConfiguration, EventPublisher = events
        };
        var dictionary = new DictionaryAndAlternativesPageViewModel
        {
            CurrentTextsViewModel = texts, FeaturesModalPageConfigurationConfiguration = pageConfiguration, EventPublisher = events,
            CurrentUserFeatures = features
        };
        var empty = new EmptyPageViewModel { CurrentTextsViewModel = texts, FeaturesModalPageConfigurationConfiguration = pageConfiguration };

        // The read state covers the empty page as well, while the modal only gets the formality
        // and dictionary pages.
        var readState = new FeaturesModalReadState([formality, dictionary, empty]);
        var modal = new FeaturesModalViewModel(FeaturesModalOpenedFrom.MainWindow, startPage)
        {
            EmptyPageViewModel = empty, MainWindowStateViewModel = Inert.Of<IMainWindowStateViewModel>(), CurrentTextsViewModel = texts,
            EventPublisher = events, FeaturesModalPageOrder = new FeaturesModalPageOrder(),
            FeaturesModalPageConfigurationHandling = pageConfiguration
        };
        // The start page is chosen from these pages, in the order FeaturesModalPageOrder gives.
        modal.SetPossiblePages([formality, dictionary]);
        return (modal, readState, dictionary, formality);
    }

    [Fact]
    public void TheModalOpensOnTheRequestedPageAndMarksItRead()
    {
        var (modal, readState, dictionary, formality) = Open(FeaturesModalPageIdentifier.FormalityPage);

        Assert.Same(formality, modal.SelectedPage);
        // Opening on a page marks only that page read; the dictionary page stays unread until
        // selected.
        Assert.Equal((true, false, true), (formality.IsRead, dictionary.IsRead, readState.IsAnyPageUnread));

        modal.SelectPageCommand.Execute(dictionary);
        // Selecting the remaining page leaves no page unread.
        Assert.False(readState.IsAnyPageUnread);

        // Remembered for the next start
        Assert.False(Open(FeaturesModalPageIdentifier.None).ReadState.IsAnyPageUnread);
    }

    [Fact]
    public void WithoutARequestedPageTheModalOpensOnTheFirstPageInOrder()
    {
        var (modal, _, dictionary, _) = Open(FeaturesModalPageIdentifier.None);

        // The order puts the dictionary page before formality even though SetPossiblePages got
        // formality first, so it opens with no page requested.
        Assert.Same(dictionary, modal.SelectedPage);
        Assert.Equal([dictionary.Identifier, FeaturesModalPageIdentifier.FormalityPage], modal.Pages.Select(page => page.Identifier));
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);
}
