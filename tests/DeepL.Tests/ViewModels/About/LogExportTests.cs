using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DeepL.Models.Cryptography;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Process;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Logging;
using DeepL.ViewModels.Notifications;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.About;

// "Export log files" of the About page, as the container joins LoggingViewModel.
public sealed class LogExportTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-tests-").FullName;

    // The program's log folder (%APPDATA%\DeepL_SE\logs), here in the test folder.
    private sealed class LogFolder(string logDirectory) : ILogFileProvider
    {
        public string DeepLLogDirectory => logDirectory;
        /// <summary>
        /// Only files matching deepl*.log count as logs. The check at the end relies on this to see
        /// that the encrypted copies are gone.
        /// </summary>
        public string[] DeepLLogFileNames => Directory.GetFiles(logDirectory, "deepl*.log");
        public string[] AdditionalLogFileNames => [];
    }

    // The save dialog: the user names the archive.
    private sealed class SaveAs(string path) : IDisplaySaveFileDialog
    {
        /// <summary>
        /// Both overloads ignore the filters and return the archive path the test chose.
        /// </summary>
        public string Show(string title, IEnumerable<Tuple<string, string>> filterExtensions, string? initialDirectory = null, string? initalFilename = null) => path;
        public string Show(string title, string filterName, string filterExtension, string? initialDirectory = null, string? initalFilename = null) => path;
    }

    private sealed class MessageBoxes : IDisplayMessageBox
    {
        public List<string> Shown { get; } = [];
        public MessageBoxAnswer ShowDialog(string caption, string text, IReadOnlyList<MessageBoxButtonInfo> buttons) => Record(text);
        public MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo button) => Record(message);
        private MessageBoxAnswer Record(string text)
        {
            Shown.Add(text);
            return MessageBoxAnswer.Ok;
        }
    }

    private (LoggingViewModel, MessageBoxes, EventAggregator) Create(string archive)
    {
        var paths = new TempAppSpecificPaths(directory);
        var fileSystem = new FileSystem(lines => new IniFile(lines));
        var texts = new CurrentTextsViewModel();
        var messageBoxes = new MessageBoxes();
        var events = new EventAggregator();
        // ProcessHelper and FileSystem are real, so the archive is written to disk.
        var viewModel = new LoggingViewModel(events, new ProcessHelper(fileSystem, NullLogger.Instance), new SaveAs(archive), paths,
            messageBoxes, new MessageBoxButtonInfoFactory(texts), new HybridCryptographyAesGcm(),
            new LogFolder(Path.Combine(directory, "logs")), texts, fileSystem, NullLogger.Instance);
        return (viewModel, messageBoxes, events);
    }

    [Fact]
    public void TheLogExportWritesAnEncryptedArchiveThatTheMatchingKeyDecrypts()
    {
        // The test plays the vendor. It creates a key pair and writes only the public half where
        // the export looks for it.
        using var vendorKey = RSA.Create(2048);
        File.WriteAllText(Path.Combine(directory, "nativeFeedback.public"), vendorKey.ExportSubjectPublicKeyInfoPem());
        Directory.CreateDirectory(Path.Combine(directory, "logs"));
        File.WriteAllText(Path.Combine(directory, "logs", "deepl20261210.log"), "app started");
        var archive = Path.Combine(directory, "logs.zip");
        var (viewModel, messageBoxes, events) = Create(archive);
        var notifications = new List<Notification>();
        using var subscription = events.Observe<Notification>().Subscribe(notifications.Add);

        // A successful export shows a notification and no message box.
        viewModel.ExportLogFileCommand.Execute(null);

        Assert.Empty(messageBoxes.Shown);
        Assert.Equal(new CurrentTextsViewModel().CurrentTexts.exportLogFiles_successful, Assert.Single(notifications).Text);
        using var zip = ZipFile.OpenRead(archive);
        // The single log becomes a single encrypted entry.
        var entry = Assert.Single(zip.Entries);
        using var content = new MemoryStream();
        using (var stream = entry.Open())
            stream.CopyTo(content);
        Assert.Equal("app started", Decrypt(content.ToArray(), vendorKey));
        // The encrypted copies beside the logs are removed again.
        Assert.Equal(["deepl20261210.log"], Directory.GetFiles(Path.Combine(directory, "logs")).Select(Path.GetFileName));
    }

    [Fact]
    public void WithoutThePublicKeyNothingIsExportedAndTheUserIsTold()
    {
        var archive = Path.Combine(directory, "logs.zip");
        var (viewModel, messageBoxes, _) = Create(archive);

        // Without the public key, the export returns an empty path and writes nothing.
        Assert.Equal(string.Empty, viewModel.ExportLogFiles());

        Assert.Equal([new CurrentTextsViewModel().CurrentTexts.exportLogFiles_error], messageBoxes.Shown);
        Assert.False(File.Exists(archive));
    }

    // The vendor's side: "DLHE" | version | wrapped key length | RSA-OAEP-SHA256 wrapped AES key | nonce | tag | AES-GCM ciphertext.
    private static string Decrypt(byte[] data, RSA privateKey)
    {
        using var reader = new BinaryReader(new MemoryStream(data));
        // A 4-byte magic, then version 1.
        Assert.Equal("DLHE"u8.ToArray(), reader.ReadBytes(4));
        Assert.Equal(1, reader.ReadByte());
        // BinaryReader reads the length as a little-endian Int32. For a 2048-bit key, the wrapped
        // AES key is 256 bytes.
        var aesKey = privateKey.Decrypt(reader.ReadBytes(reader.ReadInt32()), RSAEncryptionPadding.OaepSHA256);
        // A 12-byte nonce and a 16-byte tag. With a 2048-bit key, the header comes to 4 + 1 + 4 +
        // 256 + 12 + 16 = 293 bytes.
        var nonce = reader.ReadBytes(12);
        var tag = reader.ReadBytes(16);
        // Everything after the header is ciphertext. GCM adds no padding, so the plaintext has the
        // same length.
        var ciphertext = reader.ReadBytes(data.Length - (int)reader.BaseStream.Position);
        var plaintext = new byte[ciphertext.Length];
        using var aes = new AesGcm(aesKey, tag.Length);
        // Decrypt throws if the tag does not match, so a damaged or mis-framed archive fails the
        // test here.
        aes.Decrypt(nonce, ciphertext, tag, plaintext);
        return Encoding.UTF8.GetString(plaintext);
    }

    public void Dispose() => Directory.Delete(directory, true);
}
