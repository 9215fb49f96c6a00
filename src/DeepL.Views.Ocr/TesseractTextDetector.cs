/*
 * Recognizes text in an image by running one Tesseract engine per requested language in parallel
 * and keeping the result with the highest mean confidence. Engines are cached per culture in
 * engineMap. CreateEngines reconciles that cache with the requested languages on every detection
 * call and disposes engines that are no longer needed. The file overload loads the image from disk
 * and forwards it to the image overload. Each per-engine task is recorded in runningTasks, so a
 * later detection waits for any earlier task still using the same engine. Pages are pooled and
 * disposed once the winning page's text has been extracted.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using Tesseract;

namespace DeepL.Views.Ocr;

internal sealed class TesseractTextDetector : IImageTextDetector<ImageTextDetectorSource>, IImageTextDetector<FileImageTextDetectorSource>, IContainerInstance, IDisposable
{
    private readonly ILogger logger;
    private readonly ITesseractUtils tesseractUtils;
    private readonly ISupportedOcrLanguages supportedOcrLanguages;
    private readonly IFileSystem fileSystem;
    /// <summary>
    /// Cached engines keyed by culture. They are added and removed by CreateEngines under
    /// createEngineLock and cleared by DisposeAllEngines.
    /// </summary>
    private readonly IDictionary<System.Globalization.CultureInfo, TesseractEngine> engineMap = new Dictionary<System.Globalization.CultureInfo, TesseractEngine>();
    private readonly object createEngineLock = new();
    /// <summary>
    /// Maps each engine in use to its detection task. Each task removes its own entry when it ends,
    /// so an entry that is present means the engine may still be busy.
    /// </summary>
    private readonly IDictionary<TesseractEngine, Task> runningTasks = new ConcurrentDictionary<TesseractEngine, Task>();

    public TesseractTextDetector(ITesseractUtils tesseractUtils, ISupportedOcrLanguages supportedOcrLanguages, IFileSystem fileSystem, ILogger logger)
    {
        this.logger = logger;
        this.tesseractUtils = tesseractUtils;
        this.supportedOcrLanguages = supportedOcrLanguages;
        this.fileSystem = fileSystem;
    }

    /// <summary>
    /// Works from SupportedLanguages. For example, with supported [en, de, fr] and needed [en, de],
    /// the fr engine is disposed and en and de are created if they are not cached yet. The lock
    /// makes concurrent detection calls reconcile the cache one at a time.
    /// </summary>
    private void CreateEngines(IList<System.Globalization.CultureInfo> neededLanguages)
    {
        lock (createEngineLock)
        {
            // Remove engines for no needed languages
            var supportedLanguages = supportedOcrLanguages.SupportedLanguages.ToList();
            var oldLanguages = supportedLanguages.Where(supportedLanguage => !neededLanguages.Contains(supportedLanguage)).ToList();

            // Create engines for new languages
            var newLanguages = supportedLanguages.Where(neededLanguages.Contains).ToList();

            foreach (var oldLanguage in oldLanguages)
            {
                // DisposeEngine first waits for any task still running on that engine.
                DisposeEngine(oldLanguage);
            }

            foreach (var newLanguage in newLanguages)
            {
                if (!engineMap.ContainsKey(newLanguage))
                {
                    logger.Info("Creating tesseract engine for '" + newLanguage.Name + "'");
                    // On failure the language gets no entry, so this detection skips it and the
                    // next call tries again.
                    var engine = TryCreateEngine(newLanguage.Name);
                    if (engine != null)
                    {
                        engineMap[newLanguage] = engine;
                    }
                }
            }
        }
    }

    private TesseractEngine? TryCreateEngine(string language)
    {
        try
        {
            logger.Info("Created tesseract engine for '{Language}'", language);
            // Checks that the data folder holds a file named after the culture's Name with the
            // .traineddata extension before the engine is constructed.
            var traineddataFilepath = Path.Combine(tesseractUtils.DataFolderPath ?? string.Empty, language + ".traineddata");
            if (!File.Exists(traineddataFilepath))
            {
                throw new FileNotFoundException("Could not find file for creating tesseract engine", traineddataFilepath);
            }

            return new TesseractEngine(tesseractUtils.DataFolderPath, language, EngineMode.Default);
        }
        catch (Exception e)
        {
            // Any failure, including the missing-file exception thrown above, is logged and turned
            // into a null engine.
            logger.Warning("Exception during starting tesseract engine for file {File}: {Exception}", language, e);
            return null;
        }
    }

    /// <summary>
    /// Returns Failed for a missing or unloadable file but passes cancellation through as an
    /// exception.
    /// </summary>
    public async Task<ImageTextDetectionResult> DetectTextFromImageAsync(FileImageTextDetectorSource source, IEnumerable<System.Globalization.CultureInfo> detectionLanguages, CancellationToken cancellationToken = default)
    {
        var filename = source.Filename;
        if (!fileSystem.IsFileExists(filename))
        {
            return ImageTextDetectionResult.Failed();
        }

        try
        {
            // The loaded image stays alive until the awaited detection finishes, and is disposed
            // afterwards.
            using var image = Image.FromFile(filename);
            return await DetectTextFromImageAsync(new ImageTextDetectorSource(image), detectionLanguages, cancellationToken);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (AggregateException e) when (e.InnerException is OperationCanceledException oce)
        {
            throw oce;
        }
        catch (AggregateException e)
        {
            logger.Warning("Could not load file {Filename} for ocr: {Exception}", filename, e);
            return ImageTextDetectionResult.Failed();
        }
        catch (Exception e)
        {
            logger.Warning("Could not load file {Filename} for ocr: {Exception}", filename, e);
            return ImageTextDetectionResult.Failed();
        }
    }

    /// <summary>
    /// Pages from all engines are collected in pagePool. Only the text of the best page leaves this
    /// method, and every page is disposed in the finally block.
    /// </summary>
    public async Task<ImageTextDetectionResult> DetectTextFromImageAsync(ImageTextDetectorSource source, IEnumerable<System.Globalization.CultureInfo> detectionLanguages, CancellationToken cancellationToken = default)
    {
        var pagePool = new ConcurrentBag<Page>();
        var detectionLanguagesList = detectionLanguages.ToList();

        try
        {
            // Without a data folder no engine can load, so detection fails before any engine work
            // starts.
            if (string.IsNullOrEmpty(tesseractUtils.DataFolderPath))
            {
                logger.Error("Tesseract data folder could not be determined");
                return ImageTextDetectionResult.Failed();
            }

            cancellationToken.ThrowIfCancellationRequested();
            CreateEngines(detectionLanguagesList);

            cancellationToken.ThrowIfCancellationRequested();
            logger.Info("Starting ocr text detection");

            var image = source.Image;

            // Only cached engines whose culture was requested take part. ToList forces the lambda
            // to run for each engine in turn, so each wait, registration and start happens before
            // the next engine is handled.
            var processTasks = engineMap
                .Where(engineMapEntry => detectionLanguagesList.Contains(engineMapEntry.Key))
                .Select(engineMapEntry =>
                {
                    // The task is created unstarted so it can be registered in runningTasks before
                    // it begins running.
                    var task = new Task<TesseractProcessResult>(() =>
                    {
                        try
                        {
                            cancellationToken.ThrowIfCancellationRequested();
                            Image imageClone;
                            // All tasks share the source image. Locking on it keeps clones from
                            // being made at the same time, and each engine then works on its own
                            // copy.
                            lock (image)
                            {
                                imageClone = (Image)image.Clone();
                            }

                            cancellationToken.ThrowIfCancellationRequested();

                            using (imageClone)
                            {
                                using var bitmapSource = new Bitmap(imageClone);
                                var page = ProcessImage(bitmapSource, engineMapEntry.Value);

                                if (page != null)
                                {
                                    pagePool.Add(page);
                                }

                                cancellationToken.ThrowIfCancellationRequested();
                                // A failed engine reports confidence 0.
                                var confidence = page?.GetMeanConfidence() ?? 0f;

                                cancellationToken.ThrowIfCancellationRequested();
                                return new TesseractProcessResult(confidence, engineMapEntry.Key, page);
                            }
                        }
                        finally
                        {
                            // Removing the entry marks the engine as free for WaitForEngine,
                            // whether the task finished or threw.
                            runningTasks.Remove(engineMapEntry.Value);
                        }
                    }, cancellationToken);

                    // Synchronization: When a detection is cancelled and a new one is triggered an old one might still hold the lock of the engine
                    WaitForEngine(engineMapEntry.Value, cancellationToken);

                    // Registers the task, then starts it.
                    runningTasks[engineMapEntry.Value] = task;
                    task.Start();
                    return task;
                })
                .ToList();

            cancellationToken.ThrowIfCancellationRequested();

            var results = await Task.WhenAll(processTasks);

            cancellationToken.ThrowIfCancellationRequested();
            // No results means that none of the requested languages had a usable engine.
            if (!results.Any())
            {
                return ImageTextDetectionResult.Failed();
            }

            foreach (var result in results)
            {
                logger.Info($"Detection result: {result.Language} - {result.Confidence}");
            }

            // Among results with a page, the highest confidence wins. For example, en 0.82 and de
            // 0.47 pick en. MaxBy yields null when no result has a page.
            var bestResult = results.Where(x => x.IsSuccessful).MaxBy(x => x.Confidence);
            if (bestResult?.Page == null)
            {
                return ImageTextDetectionResult.Failed();
            }

            cancellationToken.ThrowIfCancellationRequested();
            // The text must be read here, because the finally block disposes every pooled page,
            // including this one.
            var detectedText = ExtractText(bestResult.Page);

            return ImageTextDetectionResult.Success([detectedText], bestResult.Language, bestResult.Confidence);
        }
        finally
        {
            // Pages already disposed are skipped.
            foreach (var page in pagePool)
            {
                if (!page.IsDisposed)
                {
                    page.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// Processes the image with the given engine
    /// </summary>
    /// <param name="image">The image to process</param>
    /// <param name="engine">The tesseract engine</param>
    /// <returns>The resulting page or null if processing failed</returns>
    private Page? ProcessImage(Bitmap image, TesseractEngine engine)
    {
        try
        {
            return engine.Process(image);
        }
        catch (Exception e)
        {
            logger.Warning("Exception during processing image in tesseract: {Exception}", e);
            return null;
        }
    }

    /// <summary>
    /// Walks the page from word to line to Para to block. Words are separated by spaces, each
    /// TextLine ends with a newline, and an extra newline ends a Para, which leaves a blank line
    /// between paragraphs. For example, one Para holding the lines "Hello world" and "Bye" builds
    /// "Hello world \nBye \n\n".
    /// </summary>
    private string ExtractText(Page page)
    {
        try
        {
            const PageIteratorLevel wordLevel = PageIteratorLevel.Word;
            const PageIteratorLevel paragraphLevel = PageIteratorLevel.TextLine;
            const PageIteratorLevel blockLevel = PageIteratorLevel.Para;

            using var resultIterator = page.GetIterator();
            resultIterator.Begin();
            var text = new StringBuilder();

            do
            {
                text.Append(resultIterator.GetText(wordLevel));
                text.Append(' ');
                
                // Checks whether the word just appended is the last one of its TextLine.
                if (resultIterator.IsAtFinalOf(paragraphLevel, wordLevel))
                {
                    text.AppendLine();
                }

                // Try to get the next word in the same paragraph (TextLine)
                if (resultIterator.Next(paragraphLevel, wordLevel))
                {
                    continue;
                }

                // Checks whether the line that just ended is the last one of its Para.
                if (resultIterator.IsAtFinalOf(blockLevel, paragraphLevel))
                {
                    text.AppendLine();
                }

                // Try to get the next paragraph in the same block
                if (resultIterator.Next(blockLevel, paragraphLevel))
                {
                    continue;
                }

                // Try to get the next block
                if (!resultIterator.Next(PageIteratorLevel.Block, blockLevel) && !resultIterator.Next(PageIteratorLevel.Block))
                {
                    // Ends the walk once neither a move within the block nor a move to a further
                    // block succeeds.
                    break;
                }
            }
            while (true);

            // Trim strips the trailing space and newlines left after the last word.
            return text.ToString().Trim();
        }
        catch (Exception e)
        {
            // An error while iterating drops all text collected so far and returns an empty
            // string.
            logger.Warning("Exception during extracting text: {Exception}", e);
            return string.Empty;
        }
    }

    public void Dispose()
    {
        DisposeAllEngines();
    }

    /// <summary>
    /// Returns when the engine is not used anymore
    /// </summary>
    /// <param name="engine">The engine to wait for</param>
    /// <param name="cancellationToken"></param>
    private void WaitForEngine(TesseractEngine engine, CancellationToken cancellationToken)
    {
        // An engine with no registered task is free.
        if (!runningTasks.TryGetValue(engine, out var task))
        {
            return;
        }

        // A wait that ends in cancellation, whether of this wait or of the earlier task, is
        // ignored, so the caller carries on.
        try
        {
            task.Wait(cancellationToken);
        }
        catch (AggregateException e) when (e.InnerException is OperationCanceledException)
        {
            ; // ignore
        }
        catch (OperationCanceledException)
        {
            ; // ignore
        }
    }

    /// <summary>
    /// Does nothing for a culture without a cached engine. Otherwise it waits without a timeout for
    /// the engine's task, then disposes the engine and removes it from the cache.
    /// </summary>
    private void DisposeEngine(System.Globalization.CultureInfo language)
    {
        if (engineMap.TryGetValue(language, out var engine))
        {
            logger.Info("Disposing language detector for '" + language.Name + "'");
            WaitForEngine(engine, CancellationToken.None);
            engine.Dispose();
            engineMap.Remove(language);
        }
    }

    /// <summary>
    /// Disposes every cached engine and empties the cache.
    /// </summary>
    private void DisposeAllEngines()
    {
        foreach (var engine in engineMap)
        {
            logger.Info("Disposing language detector for '" + engine.Key.Name + "'");
            engine.Value.Dispose();
        }

        engineMap.Clear();
    }
}

/// <summary>
/// Holds one engine's outcome. The page is null when processing failed.
/// </summary>
internal sealed class TesseractProcessResult
{
    public float Confidence { get; }

    public System.Globalization.CultureInfo Language { get; }

    public Page? Page { get; }

    /// <summary>
    /// Success is defined only by a page being present, not by its confidence.
    /// </summary>
    public bool IsSuccessful => Page != null;

    public TesseractProcessResult(float confidence, System.Globalization.CultureInfo language, Page? page)
    {
        Confidence = confidence;
        Language = language;
        Page = page;
    }
}
