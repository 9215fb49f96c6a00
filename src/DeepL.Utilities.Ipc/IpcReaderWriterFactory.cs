/*
 * Frames each message as a single line of JSON over a stream. The writer serializes without
 * indentation and ends with a newline, and the reader takes one line and deserializes it. Both
 * sides use UTF-8 without a byte order mark and leave the stream open when disposed, so the caller
 * keeps ownership of the pipe.
 */
using System.IO;
using System.Text;
using DeepL.Utilities.Json;
using Newtonsoft.Json;
using JsonConvert = DeepL.Utilities.Json.JsonConvert;

namespace DeepL.Utilities.Ipc;

public sealed class IpcReaderWriterFactory
{
    private const int bufferSize = 65536;
    private const string newLine = "\n";

    private readonly Encoding encoding = new UTF8Encoding(false);

    public IIpcReader CreateReader(Stream stream)
    {
        // Byte order marks are not detected, so the fixed encoding must match the writer's.
        var reader = new StreamReader(stream, encoding, false, bufferSize, true);

        return new IpcReader(reader);
    }

    public IIpcWriter CreateWriter(Stream stream)
    {
        // AutoFlush pushes each line to the pipe at once, so the message is sent before the writer
        // is disposed.
        var writer = new StreamWriter(stream, encoding, bufferSize, true)
        {
            AutoFlush = true,
            NewLine = newLine
        };

        return new IpcWriter(writer);
    }

    private abstract class IpcBase
    {
        protected IpcBase()
        {
            Converter = new JsonConvert(true, false);
        }

        protected JsonConvert Converter { get; }
    }

    private sealed class IpcReader : IpcBase, IIpcReader
    {
        private readonly StreamReader reader;

        public IpcReader(StreamReader reader)
        {
            this.reader = reader;
        }

        public T Read<T>() where T : class
        {
            // When the stream has ended, ReadLine returns null, which is replaced by an empty
            // string before deserializing.
            return Converter.Deserialize<T>(reader.ReadLine() ?? "")!;
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }

    private sealed class IpcWriter : IpcBase, IIpcWriter
    {
        private readonly StreamWriter writer;

        public IpcWriter(StreamWriter writer)
        {
            this.writer = writer;
        }

        public void Write<T>(T value)
        {
            // Formatting.None keeps the JSON on one line, which is what lets the reader split
            // messages with ReadLine.
            writer.WriteLine(Converter.Serialize(value, Formatting.None));
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
