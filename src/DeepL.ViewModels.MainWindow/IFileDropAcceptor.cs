/*
 * Two-step drop contract: filter dropped paths to the accepted ones, then accept files.
 */
using System.Collections.Generic;

namespace DeepL.ViewModels.MainWindow;

public interface IFileDropAcceptor
{
	IEnumerable<string> SelectFilesToAccept(IEnumerable<string> filesToDrop);
	void AcceptDrop(IEnumerable<string> files);
}
