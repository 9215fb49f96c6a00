/*
 * Contract for pulling one typed message at a time from a stream.
 */
using System;

namespace DeepL.Utilities.Ipc;

public interface IIpcReader : IDisposable
{
    T Read<T>() where T : class;
}
