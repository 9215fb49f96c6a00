using System;
using System.Collections.Generic;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class ManageMainWindowTests
{
    [Fact]
    public void DisplayHideAndMinimizeReachTheWindowsRequests()
    {
        using var manageMainWindow = new ManageMainWindow();
        IObserveMainWindowRequests requests = manageMainWindow;
        var displayed = new List<MainWindowPage>();
        var hidden = 0;
        var minimized = 0;
        requests.ObserveDisplayMainWindowRequest.Subscribe(displayed.Add);
        requests.ObserveHideMainWindowRequest.Subscribe(_ => hidden++);
        requests.ObserveMinimizeMainWindowRequest.Subscribe(_ => minimized++);

        ((IDisplayMainWindow)manageMainWindow).DisplayWindow(MainWindowPage.Write);
        ((IDisplayMainWindow)manageMainWindow).DisplayWindow();
        ((IHideMainWindow)manageMainWindow).Hide();
        ((IMinimizeMainWindow)manageMainWindow).Minimize();

        // DisplayWindow without a page arrives as Translator. The page given explicitly arrives as
        // it was given.
        Assert.Equal([MainWindowPage.Write, MainWindowPage.Translator], displayed);
        // Hide and Minimize each reach only their own request, and once.
        Assert.Equal((1, 1), (hidden, minimized));
    }
}
