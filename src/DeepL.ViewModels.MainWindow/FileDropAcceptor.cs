/*
 * Decides which dropped files the main window accepts, and publishes an accepted drop as either an
 * image message or a document message.
 */
using DeepL.Models.Messages;
using DeepL.Models.Ocr;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Ocr;

namespace DeepL.ViewModels.MainWindow;

internal class FileDropAcceptor : IFileDropAcceptor
{
    public FileDropAcceptor(ICurrentUserFeatures currentUserFeatures, ISupportedImageFileExtensions supportedImageFileExtensions, IEventPublisher eventPublisher)
    {
        this.currentUserFeatures = currentUserFeatures;
        this.eventPublisher = eventPublisher;
        this.supportedImageFileExtensions = supportedImageFileExtensions;
    }

    /// <summary>
    /// Accepts the files whose extension is a key in the user's document-translation size-limit
    /// map. If there are none, a lone supported image is accepted; otherwise nothing is. For
    /// example, a.docx plus b.png with .docx in the map gives a.docx alone, a single b.png gives
    /// b.png, and two images give an empty list.
    /// </summary>
    public IEnumerable<string> SelectFilesToAccept(IEnumerable<string> filesToDrop)
    {
        // The input is materialized once because it is enumerated by both checks.
        var files = filesToDrop.ToList();

        var toBeAccepted = files.Where(file => currentUserFeatures.UserFeatures.DocumentTranslation.FileSizeLimitsInBytes.ContainsKey(Path.GetExtension(file)))
                                .ToList();
        if (toBeAccepted.Any())
        {
            return toBeAccepted; // we support all specified file formats on drag and drop - in the app only some are enabled atm
        }

        if (IsSingleImageFile(files))
        {
            return files;
        }

        return new List<string>();
    }

    public void AcceptDrop(IEnumerable<string> files)
    {
        var filesToDrop = files.ToList();
        // A single supported image becomes ImageFileDropped; anything else, including an empty
        // list, becomes DocumentFileDropped. The object cast gives both branches of the
        // conditional a common type.
        var toPublish = IsSingleImageFile(filesToDrop.ToList())
            ? (object) new ImageFileDropped(filesToDrop.First())
            : new DocumentFileDropped(filesToDrop.ToArray());

        eventPublisher.Publish(toPublish);
    }

    private bool IsSingleImageFile(IList<string> files)
    {
        return files.Count == 1 && supportedImageFileExtensions.SupportedFileExtensions.Contains(ImageFileExtensions.GetExtension(files[0]));
    }

    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly IEventPublisher eventPublisher;
    private readonly ISupportedImageFileExtensions supportedImageFileExtensions;
}
