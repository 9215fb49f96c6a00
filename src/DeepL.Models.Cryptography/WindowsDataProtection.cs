/*
 * Protect and Unprotect share one Transform. It pins the managed input, hands it to crypt32 as a
 * data blob, copies the output blob into a new managed array and frees the native buffer with
 * LocalFree. No entropy is passed, so Unprotect needs nothing beyond the same Windows user.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace DeepL.Models.Cryptography;

// DPAPI (CryptProtectData, current-user scope) through crypt32 directly: the ProtectedData package is not referenced.
[SupportedOSPlatform("windows")]
internal static class WindowsDataProtection
{
    /// <summary>
    /// CRYPTPROTECT_UI_FORBIDDEN: the call fails rather than showing any prompt.
    /// </summary>
    private const int CryptProtectUiForbidden = 0x1;

    public static byte[] Protect(byte[] data) => Transform(data, protect: true);

    public static byte[] Unprotect(byte[] data) => Transform(data, protect: false);

    private static byte[] Transform(byte[] data, bool protect)
    {
        // Pinned so the garbage collector cannot move the array while native code reads it through
        // its address.
        var handle = GCHandle.Alloc(data, GCHandleType.Pinned);
        var output = default(DataBlob);
        try
        {
            var input = new DataBlob { Size = data.Length, Data = handle.AddrOfPinnedObject() };
            var ok = protect
                ? CryptProtectData(ref input, null, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, CryptProtectUiForbidden, out output)
                : CryptUnprotectData(ref input, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, CryptProtectUiForbidden, out output);
            if (!ok)
            {
                // SetLastError = true on the imports makes GetLastWin32Error return the failing
                // call's own code.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            var result = new byte[output.Size];
            Marshal.Copy(output.Data, result, 0, output.Size);
            return result;
        }
        finally
        {
            // Runs on failure too. output.Data is still zero when nothing was allocated, so
            // LocalFree only ever receives a real native buffer.
            handle.Free();
            if (output.Data != IntPtr.Zero)
            {
                LocalFree(output.Data);
            }
        }
    }

    /// <summary>
    /// Sequential layout matches the native blob: a 32-bit size followed by a pointer to the bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct DataBlob
    {
        public int Size;
        public IntPtr Data;
    }

    [DllImport("crypt32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool CryptProtectData(ref DataBlob dataIn, string? description, IntPtr entropy, IntPtr reserved,
        IntPtr prompt, int flags, out DataBlob dataOut);

    [DllImport("crypt32.dll", SetLastError = true)]
    private static extern bool CryptUnprotectData(ref DataBlob dataIn, IntPtr description, IntPtr entropy, IntPtr reserved,
        IntPtr prompt, int flags, out DataBlob dataOut);

    [DllImport("kernel32.dll")]
    private static extern IntPtr LocalFree(IntPtr memory);
}
