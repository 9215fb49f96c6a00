/*
 * Builds the list of OCR languages once, at construction, from the tesseract data folder. Each
 * file in that folder ending in `.traineddata` whose name has exactly one dot contributes the
 * culture named by the part before the dot. A missing folder, an unreadable folder or an
 * unrecognised name only logs. The result is an empty list or the entry is skipped, never an
 * exception.
 */
using DeepL.Utilities.Logging;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Ocr;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NanoByte.Common.Collections;
using System;

namespace DeepL.Views.Ocr;

internal class SupportedOcrLanguages : ISupportedOcrLanguages, IContainerInstance
{
	public IEnumerable<CultureInfo> SupportedLanguages { get; }
	private readonly ILogger logger;
	private readonly ITesseractUtils tesseractUtils;

	public SupportedOcrLanguages(ITesseractUtils tesseractUtils, ILogger logger)
	{
		this.logger = logger;
		this.tesseractUtils = tesseractUtils;
		SupportedLanguages = LoadSupportedOcrLanguages();
	}

	private IEnumerable<CultureInfo> LoadSupportedOcrLanguages()
	{
		// A null or empty path and a non-existent folder are logged at different levels, but both
		// give an empty list.
		var tessDataDir = tesseractUtils.DataFolderPath;

		if (string.IsNullOrEmpty(tessDataDir))
		{
			logger.Error(@"Could not determine supported ocr languages due to missing tessdata folder");
			return new List<CultureInfo>();
		}

		if (!Directory.Exists(tessDataDir))
		{
			logger.Warning(@"Could not determine supported ocr languages due to tessdata folder does not exist");
			return new List<CultureInfo>();
		}

		try
		{
			// The result is materialised with `ToList`, so the directory is read once here and not
			// on every enumeration.
			return Directory.GetFiles(tessDataDir)
				.Where(fullFilename => fullFilename.EndsWith(".traineddata"))
				.Select(Path.GetFileName)
				.WhereNotNull()
				.Select(TryCreateCultureInfoFromFilename)
				.WhereNotNull()
				.ToList();
		}
		catch (Exception e)
		{
			logger.Error(@"Could not access tessdata folder: {Folder}, {Exception}", tessDataDir, e);
			return new List<CultureInfo>();
		}
	}

	private CultureInfo? TryCreateCultureInfoFromFilename(string filename)
	{
		// A name like "de.traineddata" splits into two parts and yields "de". A name with an extra
		// dot, like "a.b.traineddata", gives three parts and is skipped.
		var split = filename.Split(".");
		if (split.Length != 2)
		{
			logger.Warning(@"Invalid filename for tesseract data: " + filename);
			return null;
		}
		try
		{
			return new CultureInfo(split[0/*lang*/]);
		}
		catch (CultureNotFoundException)
		{
			logger.Warning(@"Unknown language for tesseract data: " + filename);
			return null;
		}
	}
}
