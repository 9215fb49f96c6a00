// Stand-in for MouseKeyHook (not served). No global input hook is installed (an OS service not available
// here): GlobalEvents returns an object whose public events can be subscribed (also by name, through
// reflection) but never fire.
using System.Windows.Forms;

namespace Gma.System.MouseKeyHook;

public static class Hook
{
    /// <summary>
    /// Installs no hook, so unlike MouseKeyHook no event ever fires.
    /// </summary>
    public static IKeyboardMouseEvents GlobalEvents() => new GlobalEventsStandIn();

    private sealed class GlobalEventsStandIn : IKeyboardMouseEvents
    {
#pragma warning disable CS0067 // never raised: no hook is installed
        public event MouseEventHandler? MouseUp;

        public event MouseEventHandler? MouseDown;

        public event KeyEventHandler? KeyUp;
#pragma warning restore CS0067

        public void Dispose()
        {
        }
    }
}
