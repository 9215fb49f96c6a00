/*
 * Polls every 250 ms while the main window is active and, on the main scheduler, shows a tooltip
 * with the automation ids of the element under the mouse and its ancestors. Each tick walks up
 * from the hovered object and collects every object that has an id. The nearest one gets the
 * tooltip and a middle-click handler. lastTooltippedElement and lastAutomationIdTooltip record
 * that element and tooltip so HideToolTip can undo both. The polling subscription is held in
 * compositeDisposable until Dispose.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Text;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DeepL.ViewModels.Clipboard;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Views.Ui.Controls;

namespace DeepL.Views.HiddenMenu.UiTest;

// Hold down the left `Ctrl` and left `Shift` keys while the main window is active to show a tool-tip
// with the automation id of the hovered element and its parents.
// Click the middle mouse button to copy the automation id of the hovered element to the clipboard.
internal sealed class AutomationIdToolTipChecker : IContainerInstance, IDisposable, IAutomationIdToolTipChecker
{
    // Interval between updates of the tool-tip.
    private static readonly TimeSpan updateInterval = TimeSpan.FromMilliseconds(250);

    private readonly ILogger logger;
    private readonly IWindowsClipboardWriter clipboardWriter;
    /// <summary>
    /// Holds the polling subscription, which Dispose ends.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();

    /// <summary>
    /// The element that carries the tooltip and the mouse handler, or null when none is shown. It
    /// is also compared each tick to avoid rebuilding the tooltip.
    /// </summary>
    private FrameworkElement? lastTooltippedElement;
    private ToolTip? lastAutomationIdTooltip;

    public AutomationIdToolTipChecker(
        ILogger logger,
        IHaveMainScheduler haveMainScheduler,
        IWindowsClipboardWriter clipboardWriter,
        IMainWindowActivationObserver mainWindowActivationObserver)
    {
        this.logger = logger;
        this.clipboardWriter = clipboardWriter;

        // The activation filter runs before ObserveOn, so ticks while the window is inactive never
        // reach the main scheduler. The keyboard, mouse and tooltip work runs there.
        Observable.Interval(updateInterval)
            .Where(_ => mainWindowActivationObserver.IsMainWindowActive)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(
                _ =>
                {
                    // Check if the left `Ctrl`-key and left `Shift`-key are both pressed.
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift))
                    {
                        // Check if the mouse is directly over an element.
                        if (Mouse.DirectlyOver is DependencyObject hoveredDependencyObject)
                        {
                            // Collect the `hoveredDependencyObject` and its parents, if they have an automation id set.
                            var dependencyObjects = new List<DependencyObject>();
                            // Results are nearest-first: the hovered object if it has an id, then
                            // its ancestors going up. Index 0 is the closest object with an id.
                            CollectDependencyObjectsWithAutomationId(hoveredDependencyObject, dependencyObjects);

                            // If there was at least one element with the automation id set...
                            if (dependencyObjects.Any())
                            {
                                // ...and the hovered element is already the last tooltipped one, skip everything.
                                if (dependencyObjects.First() == this.lastTooltippedElement)
                                {
                                    // Leaving the open tooltip in place avoids closing and
                                    // recreating it on every 250 ms tick.
                                    return;
                                }
                                else
                                {
                                    // ...else hide the tooltip early and show a new one.
                                    HideToolTip();
                                    ShowToolTip(dependencyObjects);
                                    return;
                                }
                            }
                            else
                            {
                                // Return early after hiding the tooltip if there was no element with the automation id set.
                                HideToolTip();
                                return;
                            }
                        }
                    }

                    // Reached when the keys are not both held or nothing is under the mouse, so
                    // releasing either key closes the tooltip on the next tick.
                    HideToolTip();
                })
            .DisposeLaterBy(this.compositeDisposable);
    }

    /// <summary>
    /// Acts only when the nearest object is a FrameworkElement, because only that type is given the
    /// tooltip and handler here. For other objects, such as a Hyperlink, nothing is stored, so
    /// every tick hides and retries.
    /// </summary>
    private void ShowToolTip(IList<DependencyObject> dependencyObjects)
    {
        try
        {
            var firstDependencyObject = dependencyObjects.First();
            var otherDependencyObjects = dependencyObjects.Skip(1).ToArray();
            if (firstDependencyObject is FrameworkElement firstFrameworkElement)
            {
                this.lastTooltippedElement = firstFrameworkElement;
                // The handler is attached to this element only and is removed in HideToolTip, so
                // middle-click copying works only while this element has the tooltip.
                this.lastTooltippedElement.PreviewMouseDown += OnPreviewMouseDown;

                this.lastAutomationIdTooltip = new ToolTip
                {
                    Focusable = false,
                    Content = BuildToolTipContent(firstFrameworkElement, otherDependencyObjects),
                };
                firstFrameworkElement.ToolTip = this.lastAutomationIdTooltip;

                // Opening the tooltip directly shows it at once, with no wait for the usual hover
                // delay.
                this.lastAutomationIdTooltip.IsOpen = true;
            }
        }
        catch (Exception e)
        {
            this.logger.Warning("Could not show automation id tooltip: {Exception}", e);
        }
    }

    /// <summary>
    /// Does nothing when no tooltip is shown, because both fields are checked for null. The handler
    /// is removed and the ToolTip property cleared before the reference is dropped; otherwise the
    /// element would keep the handler and the stale tooltip.
    /// </summary>
    private void HideToolTip()
    {
        try
        {
            if (this.lastTooltippedElement != null)
            {
                this.lastTooltippedElement.PreviewMouseDown -= OnPreviewMouseDown;
                this.lastTooltippedElement.ToolTip = null;
                this.lastTooltippedElement = null;
            }

            if (this.lastAutomationIdTooltip != null)
            {
                this.lastAutomationIdTooltip.IsOpen = false;
                this.lastAutomationIdTooltip = null;
            }
        }
        catch (Exception e)
        {
            this.logger.Warning("Could not hide automation id tooltip: {Exception}", e);
        }
    }

    /// <summary>
    /// Being a preview event, it tunnels and reaches this handler before the element's own
    /// handlers. Other buttons are ignored.
    /// </summary>
    private void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Middle)
        {
            if (this.lastTooltippedElement?.GetValue(AutomationProperties.AutomationIdProperty) is string automationIdValue)
            {
                this.clipboardWriter.SetWindowsClipboardContents(automationIdValue);
            }
        }
    }

    /// <summary>
    /// For a button with a list parent the text is the id, "(Button)", a blank line, "[Parent] "
    /// plus the parent id, and "(List)". Trim removes the trailing newline. Parents without an id
    /// are skipped again here.
    /// </summary>
    private object BuildToolTipContent(DependencyObject frameworkElement, IEnumerable<DependencyObject> parents)
    {
        var stringBuilder = new StringBuilder();

        #region directly over element
        stringBuilder.AppendLine(frameworkElement.GetValue(AutomationProperties.AutomationIdProperty) as string);
        stringBuilder.AppendLine($"({DetermineUiTestType(frameworkElement)})");
        #endregion

        #region other parents
        foreach (var dependencyObject in parents)
        {
            var automationIdValue = dependencyObject.GetValue(AutomationProperties.AutomationIdProperty) as string;
            if (!string.IsNullOrEmpty(automationIdValue))
            {
                stringBuilder.AppendLine();
                stringBuilder.Append("[Parent] ");
                stringBuilder.AppendLine(automationIdValue);
                stringBuilder.AppendLine($"({DetermineUiTestType(dependencyObject)})");
            }
        }
        #endregion

        return stringBuilder.ToString().Trim();
    }

    #region Private Helper Functions

    /// <summary>
    /// Recurses one level per ancestor until GetParent returns null at the root, so recursion depth
    /// equals tree depth. On an exception the walk stops, the warning is logged, and objects found
    /// so far are kept.
    /// </summary>
    private void CollectDependencyObjectsWithAutomationId(
        DependencyObject? dependencyObject,
        IList<DependencyObject> foundObjects)
    {
        if (dependencyObject == null)
        {
            return;
        }

        try
        {
            var propertyValue = dependencyObject.GetValue(AutomationProperties.AutomationIdProperty) as string;
            if (!string.IsNullOrEmpty(propertyValue))
            {
                foundObjects.Add(dependencyObject);
            }

            CollectDependencyObjectsWithAutomationId(GetParent(dependencyObject), foundObjects);
        }
        catch (Exception e)
        {
            this.logger.Warning("Could not collect automation id for element {Element}: {Exception}", dependencyObject, e);
        }
    }

    // Gets the parent from the visual tree and falls back to the logical tree
    // in case the element is not part of the visual tree.
    private DependencyObject? GetParent(DependencyObject db)
    {
        try
        {
            // VisualTreeHelper.GetParent throws for objects that are not Visual or Visual3D, such
            // as content elements. In that case the logical tree is used.
            return VisualTreeHelper.GetParent(db);
        }
        catch (Exception)
        {
            try
            {
                return LogicalTreeHelper.GetParent(db);
            }
            catch (Exception e)
            {
                this.logger.Warning("Could not determine parent of {Element}: {Exception}", db, e);
                return null;
            }
        }
    }

    /// <summary>
    /// Cases are tested top to bottom and the first match wins. Any other type is reported as
    /// "Control".
    /// </summary>
    private static string DetermineUiTestType(DependencyObject dependencyObject)
    {
        return dependencyObject switch
        {
            OneWayToggleButton or Button => "Button",
            ListView => "List",
            TextBlock or TextBox => "Text",
            SegmentedControl => "Segmented Control",
            Window => "Window",
            CheckBox => "CheckBox",
            Hyperlink => "Hyperlink",
            PasswordBox => "PasswordBox",
            ItemsControlUiTestVisible => "ItemsList",
            _ => "Control",
        };
    }

    public void Dispose() => this.compositeDisposable.Dispose();

    #endregion Private Helper Functions
}
