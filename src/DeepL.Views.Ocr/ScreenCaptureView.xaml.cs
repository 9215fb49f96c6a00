/*
 * Shows a full-screen OCR overlay. On construction it captures every screen into one bitmap and
 * shows it as the window background. It then lets the user drag a rectangle over it and runs text
 * detection on the cropped region. Selection is tracked twice: in physical screen pixels from the
 * Forms cursor, for cropping, and in WPF window coordinates, for drawing the border.
 * `translationCancelSource` doubles as a busy flag that blocks new selections while detection
 * runs. The outcome is handed back through the view model's `Result`, either Cancelled on Escape
 * or Success with the text, after which the window closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using DeepL.Utilities;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.Views.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using Point = System.Windows.Point;

namespace DeepL.Views.Ocr
{
    internal partial class ScreenCaptureView
    {
        public static double PanelMinWidth => 240;
        public static double PanelMaxWidth => 500;
        public static double PanelMinHeight => 40;

        /// <summary>
        /// Full virtual-screen capture. Pixel (0,0) is the virtual screen's top-left corner, which
        /// can have negative screen coordinates. It is disposed when the window unloads.
        /// </summary>
        private readonly Bitmap bitmap;
        private readonly IImageTextDetector<ImageTextDetectorSource> imageTextDetector;
        private readonly ICurrentTextsViewModel currentTextsViewModel;
        private readonly ILogger logger;
        private readonly IScreenCaptureViewModel screenCaptureViewModel;
        private readonly IScreenSizeHelper screenSizeHelper;
        /// <summary>
        /// Drag start in physical screen pixels, from `System.Windows.Forms.Control.MousePosition`.
        /// It is used only to build `selectedRegion` for cropping.
        /// </summary>
        private Point? selectionStartPos;
        /// <summary>
        /// Drag start in this window's WPF coordinates. It is used only to position and size
        /// `SelectionBorder`.
        /// </summary>
        private Point? graphicalStartPos;
        private Rect? selectedRegion;
        /// <summary>
        /// Non-null exactly while a detection is running; mouse-down and
        /// `StartImageTranslationAsync` both refuse to start a new one while it is set.
        /// </summary>
        private CancellationTokenSource? translationCancelSource;

        public ScreenCaptureView(
            IScreenCaptureViewModel viewModel,
            IImageTextDetector<ImageTextDetectorSource> imageTextDetector,
            ICurrentTextsViewModel currentTextsViewModel,
            ILogger logger,
            IScreenSizeHelper screenSizeHelper,
            IPointTransformer pointTransformer)
        {
            this.imageTextDetector = imageTextDetector;
            this.currentTextsViewModel = currentTextsViewModel;
            this.logger = logger;
            this.screenSizeHelper = screenSizeHelper;
            screenCaptureViewModel = viewModel;

            // The screen is captured before `InitializeComponent`, so the overlay window itself is
            // not yet visible in the capture.
            var bitmap = CaptureAllScreens();

            DataContext = viewModel;
            InitializeComponent();

            if (bitmap is null)
            {
                // The readonly field must be assigned on every path. The `Unloaded` handler that
                // would dispose it is never attached in this path, because it returns first.
                this.bitmap = null!;
                CloseWindowImmediately();
                return;
            }

            // Convert total logical screen size to our WPF logic
            var totalScreenSize = this.screenSizeHelper.TotalScreenSizeInPixels;
            // Both the origin and the size of the virtual screen are run through the transformer,
            // turning physical pixels into WPF logical units so the window covers every monitor.
            var windowStart = pointTransformer.ToLogicPoint(new Point(totalScreenSize.X, totalScreenSize.Y));
            var windowEnd = pointTransformer.ToLogicPoint(new Point(totalScreenSize.Width, totalScreenSize.Height));
            
            Left = windowStart.X;
            Top = windowStart.Y;
            Width = windowEnd.X;
            Height = windowEnd.Y;

            this.bitmap = bitmap;
            BackgroundImage.Source = ToBitmapSource(this.bitmap);

            Loaded += (_, _) =>
            {
                Activate();
                // Subtracting `Left` and `Top` puts the panel 20 units from logical screen
                // coordinate (0,0) rather than from the window's corner. For example, with `Left`
                // = -1920 the left margin becomes 1940.
                SelectingPanel.Margin = new Thickness(20 - Left + 0, 20 - Top + 0, 20, 20);
                screenCaptureViewModel.PublishViewOpenedStatistic();
                ProcessingPanel.Text = currentTextsViewModel.CurrentTexts.ocr_screen_capture_process;
                SelectingPanel.Content = currentTextsViewModel.CurrentTexts.ocr_screen_capture_select;
            };
            Unloaded += (e, x) => this.bitmap.Dispose();
        }

        private void CloseWindowImmediately()
        {
            // Close must be executed after Show(). If done inside .ctor, Show will raise an exception and already call Close. Leading to two Close calls

            Loaded += (_, _) => Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Any running detection is cancelled first, so its continuation cannot overwrite
                // the Cancelled result or act on a closed window.
                translationCancelSource?.Cancel();
                screenCaptureViewModel.Result = new ScreenCaptureResult { ResultCase = ScreenCaptureResultCase.Cancelled };
                Close();
            }

            base.OnKeyDown(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // Clicks during a running detection are ignored, so the region being processed cannot
            // change. Capturing the mouse makes the move and up handlers keep receiving events
            // even outside the window.
            if (translationCancelSource == null)
            {
                ErrorPanel.Visibility = Visibility.Collapsed;
                var controlPoint = System.Windows.Forms.Control.MousePosition;
                selectionStartPos = new Point(controlPoint.X, controlPoint.Y);
                graphicalStartPos = e.GetPosition(this);
                Mouse.Capture(this);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            var currentPos = e.GetPosition(this);

            // Change Y of panel position according to selecting region
            if (SelectingPanel.Visibility == Visibility.Visible)
            {
                // The panel moves to the bottom when the cursor nears the top 100 units, and to
                // the top near the bottom 100 units. Between those bands it keeps its last
                // alignment, so it does not flicker.
                if (currentPos.Y < 100)
                {
                    SelectingPanel.VerticalAlignment = VerticalAlignment.Bottom;
                }
                if (currentPos.Y > Height - 100)
                {
                    SelectingPanel.VerticalAlignment = VerticalAlignment.Top;
                }

            }

            if (!Equals(Mouse.Captured, this)) return;
            if (graphicalStartPos is null) return;

            // The minimum of start and current point makes dragging in any direction work. For
            // example, start (300,200) and current (100,50) give a border at (100,50) sized
            // 200x150.
            double left = Math.Min(graphicalStartPos.Value.X, currentPos.X);
            double top = Math.Min(graphicalStartPos.Value.Y, currentPos.Y);
            // `SelectionImage` is shifted by the negated selection origin, the opposite of the
            // border, so its content stays aligned with the background at the selected spot.
            Canvas.SetLeft(SelectionImage, -left);
            Canvas.SetTop(SelectionImage, -top);
            Canvas.SetLeft(SelectionBorder, left);
            Canvas.SetTop(SelectionBorder, top);
            SelectionBorder.Width = Math.Abs(currentPos.X - graphicalStartPos.Value.X);
            SelectionBorder.Height = Math.Abs(currentPos.Y - graphicalStartPos.Value.Y);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            if (!Equals(Mouse.Captured, this) || selectionStartPos is null) return;

            var controlPoint = System.Windows.Forms.Control.MousePosition;
            // The Rect constructor taking two points normalises them, so width and height are
            // never negative. A click without a drag gives a zero-size rect, which
            // `StartImageTranslationAsync` rejects.
            selectedRegion = new Rect(selectionStartPos.Value, new Point(controlPoint.X, controlPoint.Y));

            // The drag state is cleared before detection starts, so a late mouse move no longer
            // resizes the border.
            selectionStartPos = null;
            graphicalStartPos = null;
            Mouse.Capture(null);
            // Detection is fire-and-forget from this handler. Exceptions, including ones it
            // rethrows, end up in the warning log.
            StartImageTranslationAsync().HandleException(x => logger.Warning(@"Exception during image text translation {Exception}", x));
        }

        private async Task StartImageTranslationAsync()
        {
            logger.Info(@"Starting OCR");

            // Guards against no region, an already running detection, and zero-area regions from
            // plain clicks.
            if (selectedRegion is null || translationCancelSource is not null || (selectedRegion.Value.Width <= 0 || selectedRegion.Value.Height <= 0))
            {
                logger.Info(@"Aborting OCR. No region selected");
                return;
            }

            translationCancelSource = new CancellationTokenSource();
            // The crop is taken from the capture made at construction, not from the live screen.
            var selectedBitmap = CropBitmap(bitmap, selectedRegion.Value);

            try
            {
                logger.Info(@"Selected region is in size {Width}x{Height}", selectedBitmap.Width, selectedBitmap.Height);

                ProcessingPanel.Visibility = Visibility.Visible;
                SelectingPanel.Visibility = Visibility.Collapsed;
                ErrorPanel.Visibility = Visibility.Collapsed;

                PositionInCenterOfSelection(ProcessingPanel);
                PositionInCenterOfSelection(ErrorPanel);

                try
                {
                    var token = translationCancelSource.Token;

                    screenCaptureViewModel.SendScreenCaptureStartedStatistic(selectedBitmap.Width, selectedBitmap.Height);

                    // Detection runs on a thread-pool thread. `ConfigureAwait(true)` resumes on
                    // the UI thread, which the following panel updates and `Close()` need.
                    var result = await Task.Run(() =>
                        this.imageTextDetector.DetectTextFromImageAsync(
                            new ImageTextDetectorSource(selectedBitmap),
                            this.screenCaptureViewModel.SeletedOcrLanguages,
                            token
                        ), token).ConfigureAwait(true);

                    if (result.IsSuccess)
                    {
                        logger.Info(@"OCR was succesful");

                        // The detected text parts are joined by newlines and trimmed. If only
                        // whitespace is left, the no-text message is shown instead of closing, and
                        // the window stays open for another selection.
                        var text = string.Join("\n", result.Texts).Trim();

                        if (!string.IsNullOrWhiteSpace(value: text))
                        {
                            logger.Info(@"Detected text is length {Length}", text.Length);
                            logger.Info(@"Detected language is {Language}", result.UsedLanguage.Name);
                            logger.Info(@"Detected language confidence: {Confidence}", result.Confidence);
                            this.screenCaptureViewModel.Result = new ScreenCaptureResult
                            {
                                ResultCase = ScreenCaptureResultCase.Success,
                                DetectedText = text,
                                ImageWidth = selectedBitmap.Width,
                                ImageHeight = selectedBitmap.Height,
                                Confidence = result.Confidence,
                                DetectedLanguage = result.UsedLanguage
                            };
                            screenCaptureViewModel.SendScreenCaptureSuccessfulStatistic();
                            Close();
                        }
                        else
                        {
                            logger.Info(@"No text detected");
                            ShowErrorMessage(currentTextsViewModel.CurrentTexts.ocr_screen_capture_error_notext);
                        }
                    }
                    else
                    {
                        logger.Info(@"OCR failed");
                        ShowErrorMessage(currentTextsViewModel.CurrentTexts.ocr_screen_capture_error);
                    }
                }
                catch (Exception e)
                {
                    // A cancellation from Escape shows no message, since the window is already
                    // closing. All exceptions are rethrown for the caller's logging.
                    if (e is not TaskCanceledException)
                    {
                        ShowErrorMessage(currentTextsViewModel.CurrentTexts.ocr_screen_capture_error);
                    }

                    throw;
                }
                finally
                {
                    // This resets the busy flag on every outcome, so after an error the user can
                    // select again right away.
                    translationCancelSource!.Dispose();
                    translationCancelSource = null;

                    ProcessingPanel.Visibility = Visibility.Hidden;
                    SelectingPanel.Visibility = Visibility.Visible;
                }
            }
            finally
            {
                // Only the crop is disposed here; the full capture is still needed for later
                // selections.
                selectedBitmap?.Dispose();
            }
        }

        private void ShowErrorMessage(string text)
        {
            ErrorPanel.Visibility = Visibility.Visible;
            ErrorPanel.Text = text;
        }

        private void PositionInCenterOfSelection(Control control)
        {
            // Without a drawn border there is no centre, and the panel keeps its current position.
            if (SelectionBorder.Width <= 0 || SelectionBorder.Height <= 0)
            {
                return;
            }

            var x = Canvas.GetLeft(SelectionBorder);
            var y = Canvas.GetTop(SelectionBorder);

            var width = SelectionBorder.Width;
            var height = SelectionBorder.Height;

            // The panel is centred using its minimum size and then clamped inside the window. For
            // example, a border at (100,50) sized 400x200 gives (100+200-120, 50+100-20) =
            // (180,130).
            var panelX = x + width / 2 - PanelMinWidth / 2;
            var panelY = y + height / 2 - PanelMinHeight / 2;

            panelX = Math.Max(0, Math.Min(panelX, Width - PanelMinWidth));
            panelY = Math.Max(0, Math.Min(panelY, Height - PanelMinHeight));

            Canvas.SetLeft(control, panelX);
            Canvas.SetTop(control, panelY);
        }

        /// <summary>
        /// Returns null instead of throwing; the constructor reacts to null by closing the window
        /// once it has loaded.
        /// </summary>
        private Bitmap? CaptureAllScreens()
        {
            try
            {
                var size = screenSizeHelper.TotalScreenSizeInPixels;
                var bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
                using var g = Graphics.FromImage(bitmap);
                // Copies the whole virtual screen, starting at its possibly negative top-left,
                // into the bitmap at (0,0).
                g.CopyFromScreen(size.Left, size.Top, destinationX: 0, destinationY: 0, new System.Drawing.Size(size.Width, size.Height), CopyPixelOperation.SourceCopy);
                return bitmap;
            }
            catch (Exception e)
            {
                logger.Error(@"Could not get screen bitmap: {Exception}", e);
                return null;
            }
        }

        private Bitmap CropBitmap(Bitmap fullBitmap, Rect rect)
        {
            var totalScreenSize = screenSizeHelper.TotalScreenSizeInPixels;
            var width = (int)rect.Width;
            var height = (int)rect.Height;
            var x = (int)rect.X;
            var y = (int)rect.Y;

            // The region is in screen pixels, and fractional parts are truncated by the int casts.
            var croppedBitmap = new Bitmap(width, height);
            using var g = Graphics.FromImage(croppedBitmap);
            // The crop is converted from screen to bitmap coordinates by subtracting the virtual
            // screen origin. For example, with `Left` = -1920, screen x = -1000 becomes bitmap x =
            // 920.
            g.DrawImage(
                fullBitmap,
                new System.Drawing.Rectangle(x: 0, y: 0, width, height),
                new System.Drawing.Rectangle(x - totalScreenSize.Left, y - totalScreenSize.Top, width, height),
                GraphicsUnit.Pixel);
            return croppedBitmap;
        }

        private static BitmapSource ToBitmapSource(Bitmap bitmap)
        {
            using var memory = new MemoryStream();
            // The bitmap is round-tripped through PNG in memory because WPF cannot display a
            // `System.Drawing.Bitmap` directly.
            bitmap.Save(memory, ImageFormat.Png);
            memory.Seek(offset: 0, SeekOrigin.Begin);

            var bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            // `OnLoad` decodes everything during `EndInit`, so the image stays valid after the
            // `using` disposes the stream. `Freeze` then makes it immutable.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.StreamSource = memory;
            bitmapImage.EndInit();
            bitmapImage.Freeze();

            return bitmapImage;
        }
    }
}
