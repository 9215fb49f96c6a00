/*
 * Wraps the user32, kernel32 and wintrust calls behind INativeMethods. Keyboard actions build
 * INPUT records and hand them to SendInput in one batch, throwing a Win32Exception when Windows
 * inserts fewer events than it was given. Signature checking marshals a file-info block into
 * unmanaged memory, runs WinVerifyTrust's verify action and then its close action, and frees the
 * memory in a finally block.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using DeepL.Utilities.DI;

namespace DeepL.Utilities.Native;

internal sealed class NativeMethods : INativeMethods, ITransient
{
    private const uint InputKeyboard = 1;
    private const uint KeyEventKeyUp = 0x0002;
    /// <summary>
    /// The high bit of GetAsyncKeyState's result, which is set while the key is down.
    /// </summary>
    private const short KeyDownBit = unchecked((short)0x8000);

    private const uint WinTrustUiNone = 2;
    private const uint WinTrustRevokeNone = 0;
    private const uint WinTrustChoiceFile = 1;
    private const uint WinTrustStateActionVerify = 1;
    private const uint WinTrustStateActionClose = 2;
    private static readonly Guid WinTrustActionGenericVerifyV2 = new("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

    private static readonly Key[] ModifierKeys =
    [
        Key.LeftShift, Key.RightShift, Key.LeftCtrl, Key.RightCtrl, Key.LeftAlt, Key.RightAlt, Key.LWin, Key.RWin,
    ];

    public nint GetForegroundWindow() => NativeGetForegroundWindow();

    public int GetWindowProcessId(nint windowHandle)
    {
        // Only the process id is kept; the thread id the call returns is dropped.
        GetWindowThreadProcessId(windowHandle, out var processId);
        return (int)processId;
    }

    public bool SetForegroundWindow(nint windowHandle) => NativeSetForegroundWindow(windowHandle);

    public void SendPasteKey() => SendKeyWithControl(Key.V);

    public void SendCopyKey() => SendKeyWithControl(Key.C);

    public void DeactivateModifierKeys()
    {
        // Only modifiers that read as held get a key-up, so keys already released get no extra
        // events.
        var inputs = ModifierKeys
                     .Where(key => (GetAsyncKeyState((int)key) & KeyDownBit) != 0)
                     .Select(key => KeyboardInput(key, KeyEventKeyUp))
                     .ToArray();
        Send(inputs);
    }

    public void LoadLibraryFile(string filePath)
    {
        // LoadLibraryW returns a null handle on failure. The handle is neither kept nor freed
        // here, so a loaded library stays in the process.
        if (LoadLibrary(filePath) == nint.Zero)
        {
            // GetLastWin32Error is meaningful here because the import sets SetLastError = true.
            throw new Win32Exception(Marshal.GetLastWin32Error(), $"Could not load library '{filePath}'");
        }
    }

    public bool VerifyEmbeddedSignature(string filePath)
    {
        // The path is copied to unmanaged memory because the struct holds it as a raw pointer.
        var filePathPointer = Marshal.StringToCoTaskMemUni(filePath);
        var fileInfo = new WinTrustFileInfo
        {
            StructSize = (uint)Marshal.SizeOf<WinTrustFileInfo>(),
            FilePath = filePathPointer,
        };
        // The struct goes to unmanaged memory as well, because WinTrustData points to it.
        var fileInfoPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf<WinTrustFileInfo>());
        try
        {
            Marshal.StructureToPtr(fileInfo, fileInfoPointer, false);
            var trustData = new WinTrustData
            {
                StructSize = (uint)Marshal.SizeOf<WinTrustData>(),
                UiChoice = WinTrustUiNone,
                RevocationChecks = WinTrustRevokeNone,
                UnionChoice = WinTrustChoiceFile,
                FileInfo = fileInfoPointer,
                StateAction = WinTrustStateActionVerify,
            };
            var action = WinTrustActionGenericVerifyV2;
            // 0 means the signature verified; any other value is an error code, such as for an
            // unsigned or untrusted file.
            var result = WinVerifyTrust(nint.Zero, ref action, ref trustData);

            // Frees what the verification allocated
            trustData.StateAction = WinTrustStateActionClose;
            // The close call's result is ignored. It must follow the verify call with the same
            // trustData, whose StateData holds what the verify call set up.
            WinVerifyTrust(nint.Zero, ref action, ref trustData);

            return result == 0;
        }
        finally
        {
            Marshal.FreeCoTaskMem(fileInfoPointer);
            Marshal.FreeCoTaskMem(filePathPointer);
        }
    }

    /// <summary>
    /// Presses Ctrl, presses and releases the key, then releases Ctrl, all in one SendInput batch
    /// so other input cannot slip in between.
    /// </summary>
    private static void SendKeyWithControl(Key key) =>
        Send(
        [
            KeyboardInput(Key.LeftCtrl, 0),
            KeyboardInput(key, 0),
            KeyboardInput(key, KeyEventKeyUp),
            KeyboardInput(Key.LeftCtrl, KeyEventKeyUp),
        ]);

    private static void Send(Input[] inputs)
    {
        if (inputs.Length == 0)
        {
            return;
        }

        // SendInput returns how many events it inserted, and any shortfall is raised as a
        // Win32Exception.
        if (SendInput((uint)inputs.Length, inputs, Marshal.SizeOf<Input>()) != inputs.Length)
        {
            throw new Win32Exception(Marshal.GetLastWin32Error(), "Could not send the keyboard input");
        }
    }

    /// <summary>
    /// The key value is cast straight into the virtual-key field. Scan code, time and extra info
    /// stay 0.
    /// </summary>
    private static Input KeyboardInput(Key key, uint flags) =>
        new()
        {
            Type = InputKeyboard,
            Data = new InputData { Keyboard = new KeyboardInputData { VirtualKey = (ushort)key, Flags = flags } },
        };

    [StructLayout(LayoutKind.Sequential)]
    private struct Input
    {
        public uint Type;
        public InputData Data;
    }

    // The union of INPUT: the mouse member is the largest and gives the union its size
    [StructLayout(LayoutKind.Explicit)]
    private struct InputData
    {
        /// <summary>
        /// This member is never written. It keeps Marshal.SizeOf&lt;Input&gt;() equal to the native
        /// INPUT size passed to SendInput, which fails when the sizes differ.
        /// </summary>
        [FieldOffset(0)] public MouseInputData Mouse;
        [FieldOffset(0)] public KeyboardInputData Keyboard;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct MouseInputData
    {
        public int X;
        public int Y;
        public uint MouseData;
        public uint Flags;
        public uint Time;
        public nint ExtraInfo;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct KeyboardInputData
    {
        /// <summary>
        /// Mirrors KEYBDINPUT field for field. ExtraInfo is pointer-sized, so the layout differs
        /// between 32- and 64-bit processes.
        /// </summary>
        public ushort VirtualKey;
        public ushort ScanCode;
        public uint Flags;
        public uint Time;
        public nint ExtraInfo;
    }

    /// <summary>
    /// WINTRUST_FILE_INFO: only the size and path are set, with no file handle or known subject.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct WinTrustFileInfo
    {
        public uint StructSize;
        public nint FilePath;
        public nint FileHandle;
        public nint KnownSubject;
    }

    /// <summary>
    /// WINTRUST_DATA in native order. StateData receives the state that the close action later
    /// releases.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct WinTrustData
    {
        public uint StructSize;
        public nint PolicyCallbackData;
        public nint SipClientData;
        public uint UiChoice;
        public uint RevocationChecks;
        public uint UnionChoice;
        public nint FileInfo;
        public uint StateAction;
        public nint StateData;
        public nint UrlReference;
        public uint ProvFlags;
        public uint UiContext;
        public nint SignatureSettings;
    }

    [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
    private static extern nint NativeGetForegroundWindow();

    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool NativeSetForegroundWindow(nint windowHandle);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern uint GetWindowThreadProcessId(nint windowHandle, out uint processId);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern uint SendInput(uint inputCount, Input[] inputs, int inputSize);

    [DllImport("user32.dll")]
    private static extern short GetAsyncKeyState(int virtualKey);

    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "LoadLibraryW")]
    private static extern nint LoadLibrary(string fileName);

    [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
    private static extern int WinVerifyTrust(nint windowHandle, ref Guid actionId, ref WinTrustData trustData);
}
