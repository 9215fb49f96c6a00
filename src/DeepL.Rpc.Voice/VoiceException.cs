namespace DeepL.Rpc.Voice;

/// <summary>
/// This exception is thrown when a voice error occurs.
/// </summary>
internal sealed class VoiceException : Exception
{
	/// <summary>
	/// Constructs a new instance of the <see cref="VoiceException"/> class.
	/// </summary>
	public VoiceException()
	{
	}

	/// <summary>
	/// Constructs a new instance of the <see cref="VoiceException"/> class with the specified error message.
	/// </summary>
	/// <param name="message">The message that describes the error.</param>
	public VoiceException(string message) : base(message)
	{
	}

	/// <summary>
	/// Constructs a new instance of the <see cref="VoiceException"/> class with the specified error message and a
	/// reference to the inner exception that is the cause of this exception.
	/// </summary>
	/// <param name="message">The message that describes the error.</param>
	/// <param name="innerException">
	/// The exception that is the cause of the current exception, or a null reference (Nothing in
	/// Visual Basic) if no inner exception is specified.
	/// </param>
	public VoiceException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
