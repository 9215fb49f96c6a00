/*
 * Opens web addresses, folders and files through the operating system shell and reports success as
 * a bool. The folder and file methods first check existence through the injected file system, then
 * hand off to Open. Open starts the process and turns any exception into a logged warning and
 * false.
 */
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using System;
using System.Diagnostics;

namespace DeepL.Utilities.Process
{
    internal sealed class ProcessHelper : IProcessHelper
    {
        private readonly IFileSystem fileSystem;
        private readonly ILogger logger;

        public ProcessHelper(IFileSystem fileSystem, ILogger logger)
        {
            this.fileSystem = fileSystem;
            this.logger = logger;
        }

        public bool OpenExternalWebsite(Uri uri)
        {
            return Open(uri.AbsoluteUri);
        }

        public bool OpenFolder(string directory)
        {
            return fileSystem.IsDirectoryExists(directory) && Open(directory);
        }

        public bool OpenFolderOfFile(string filename)
        {
            var directory = System.IO.Path.GetDirectoryName(filename);
            // A bare name such as "a.txt" has an empty directory part, so this returns false here.
            return !String.IsNullOrWhiteSpace(directory) && OpenFolder(directory);
        }

        public bool OpenFile(string file)
        {
            return fileSystem.IsFileExists(file) && Open(file);
        }

        public bool Open(string destination)
        {
            try
            {
                // UseShellExecute lets the shell choose the default handler, so a URL opens in the
                // browser and a folder in the file manager.
                System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = destination, UseShellExecute = true });
                return true;
            }
            catch (Exception e)
            {
                logger.Warning("Could not open process: destination='{Destination}', exception={Exception}", destination, e);
                return false;
            }
        }
    }
}
