// Stand-in for MouseKeyHook (not served): the mouse and keyboard events of a global input hook.
using System.Windows.Forms;

namespace Gma.System.MouseKeyHook;

public interface IKeyboardMouseEvents : global::System.IDisposable
{
    event MouseEventHandler MouseUp;

    event MouseEventHandler MouseDown;

    event KeyEventHandler KeyUp;
}
