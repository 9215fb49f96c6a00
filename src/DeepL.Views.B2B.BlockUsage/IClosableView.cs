/*
 * Abstracts the window members a dialog handler needs: closing and key events, modal showing,
 * closing, and owner assignment.
 */
using System.ComponentModel;
using System.Windows.Input;
using DeepL.Views.Helper;

namespace DeepL.Views.B2B.BlockUsage;

public interface IClosableView
{
    event CancelEventHandler Closing;
    event KeyEventHandler KeyDown;
        
    void Close();
    bool? ShowDialog();
    void SetOwner(ICurrentActiveWindow activeWindow);
}
