/*
 * Positions a window over an external control's bounding box and outlines the selected text inside
 * it. On the first Loaded event it lays everything out, then relayouts on the main scheduler
 * whenever the control box, the selection boxes or selection visibility change. The first Unloaded
 * event disposes that subscription. Screen boxes go through the point transformer, and children
 * are placed relative to the control box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using DeepL.Utilities.Automation;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.HiddenMenu.ExternalFocus;
using DeepL.Views.Helper;

namespace DeepL.Views.HiddenMenu.ExternalFocus;

public partial class FocusedExternalElementView
{
    private readonly IFocusedExternalElementViewModel focusedExternalElementViewModel;
    private readonly IPointTransformer pointTransformer;
    private readonly ILogger logger;
    /// <summary>
    /// Outline rectangles from the last layout, kept so the next layout can remove exactly those
    /// from the canvas.
    /// </summary>
    private readonly IList<Rectangle> rectangleParts = new List<Rectangle>();

    public FocusedExternalElementView(IFocusedExternalElementViewModel focusedExternalElementViewModel,
        IHaveMainScheduler haveMainScheduler, IPointTransformer pointTransformer, ILogger logger)
    {
        this.focusedExternalElementViewModel = focusedExternalElementViewModel;
        this.logger = logger;
        this.pointTransformer = pointTransformer;
        DataContext = focusedExternalElementViewModel;
        InitializeComponent();

        // Shared by the Loaded and Unloaded handlers; Take(1) means each handler runs at most
        // once.
        CompositeDisposable compositeDisposable = new();
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded))
            .Take(1)
            .Subscribe(_ =>
            {
                // Lays out once on load so the window is placed without waiting for a property
                // change.
                UpdateLocations();
                focusedExternalElementViewModel.ObserveProperty(nameof(IFocusedExternalElementViewModel.ControlAutomationBoundingBox), nameof(IFocusedExternalElementViewModel.FullSelectionAutomationBoundingBox), nameof(IFocusedExternalElementViewModel.SelectionBoundingBoxParts), nameof(IFocusedExternalElementViewModel.IsSelectionVisible))
                    .ObserveOn(haveMainScheduler.MainScheduler)
                    .Subscribe(_ => UpdateLocations())
                    .DisposeLaterBy(compositeDisposable);
            });

        // Disposing here ends the property-change subscription once the view unloads.
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Unloaded))
            .Take(1)
            .Subscribe(_ => compositeDisposable.Dispose());
    }
    
    /// <summary>
    /// Moves the window onto the control's box, then places the selection outline and per-part
    /// outlines inside it.
    /// </summary>
    private void UpdateLocations()
    {
        // Any failure in transforming or layout is logged as a warning, leaving the window where
        // it was.
        try
        {
            AutomationBoundingBox transformedParentAutomationBoundingBox = Transform(focusedExternalElementViewModel.ControlAutomationBoundingBox);
            AutomationBoundingBox transformedSelectionAutomationBoundingBox =
                Transform(focusedExternalElementViewModel.FullSelectionAutomationBoundingBox);
            Top = transformedParentAutomationBoundingBox.Y;
            Left = transformedParentAutomationBoundingBox.X;
            Width = transformedParentAutomationBoundingBox.Width;
            Height = transformedParentAutomationBoundingBox.Height;

            // The debug panel shows only when the window exceeds 400 in both width and height; 500
            // by 300 hides it.
            DebugDataPanel.Visibility = Height > 400 && Width > 400 ? Visibility.Visible : Visibility.Collapsed;
            
            MoveElementInCanvas(SelectedTextRectangle, transformedSelectionAutomationBoundingBox,
                transformedParentAutomationBoundingBox);
            UpdateTextSelectionPartRectangles(transformedParentAutomationBoundingBox);
        }
        catch (Exception exception)
        {
            logger.Warning("Could not update location of assistant: {Exception}", exception);
        }
    }

    private void UpdateTextSelectionPartRectangles(
        AutomationBoundingBox transformedParentAutomationBoundingBox)
    {
        // Old outlines are removed before new ones are made, so the canvas holds one set per
        // layout.
        foreach (Rectangle rectangle in rectangleParts)
        {
            AssistantCanvas.Children.Remove(rectangle);
        }

        rectangleParts.Clear();
        foreach (AutomationBoundingBox selectionBoundingBoxPart in focusedExternalElementViewModel
                     .SelectionBoundingBoxParts)
        {
            AutomationBoundingBox transformedSelectionBoundingBoxPart =
                Transform(selectionBoundingBoxPart);
            Rectangle rectanglePart = new()
            {
                Fill = System.Windows.Media.Brushes.Transparent,
                Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Cyan),
                StrokeThickness = 2,
                IsHitTestVisible = false
            };
            MoveElementInCanvas(rectanglePart, transformedSelectionBoundingBoxPart,
                transformedParentAutomationBoundingBox);
            AssistantCanvas.Children.Add(rectanglePart);
            rectangleParts.Add(rectanglePart);
        }
    }
    
    /// <summary>
    /// Canvas coordinates are relative to the parent box because the window itself sits at that
    /// box: parent X 100 and element X 130 give Left 30.
    /// </summary>
    private static void MoveElementInCanvas(FrameworkElement rectangle, AutomationBoundingBox automationBoundingBox,
        AutomationBoundingBox parentAutomationBoundingBox)
    {
        Canvas.SetLeft(rectangle, automationBoundingBox.X - parentAutomationBoundingBox.X);
        Canvas.SetTop(rectangle, automationBoundingBox.Y - parentAutomationBoundingBox.Y);
        rectangle.Width = automationBoundingBox.Width;
        rectangle.Height = automationBoundingBox.Height;
    }

    /// <summary>
    /// Converts a screen box into logical units, running width and height through the same point
    /// conversion as the position.
    /// </summary>
    private AutomationBoundingBox Transform(AutomationBoundingBox box)
    {
        Point transformedPosition = pointTransformer.ToLogicPoint(new Point(box.X, box.Y));
        Point transformedSize = pointTransformer.ToLogicPoint(new Point(box.Width, box.Height));
        // The int casts drop fractions, so 150.75 becomes 150.
        return new AutomationBoundingBox((int)transformedPosition.X, (int)transformedPosition.Y,
            (int)transformedSize.X, (int)transformedSize.Y);
    }
}
