/*
 * Declares operations that open a web address, folder, file or any destination, each returning
 * whether it succeeded.
 */
using System;

namespace DeepL.Utilities.Process
{
    public interface IProcessHelper
    {
        bool OpenExternalWebsite(Uri uri);

        bool OpenFolder(string directory);

        bool OpenFolderOfFile(string filename);

        bool OpenFile(string file);

        bool Open(string destination);
    }
}
