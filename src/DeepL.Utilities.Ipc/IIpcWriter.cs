/*
 * Contract for pushing one typed message at a time onto a stream.
 */
using System;

namespace DeepL.Utilities.Ipc;

public interface IIpcWriter : IDisposable
{
    void Write<T>(T value);
}
