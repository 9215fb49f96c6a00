/*
 * Wraps an NAudio endpoint and exposes its friendly name. Equality and hashing use the endpoint
 * ID, so two wrappers of one endpoint compare equal. Disposing releases the wrapped device.
 */
using NAudio.CoreAudioApi;

using DeepL.Utilities.DI;

namespace DeepL.Utilities.Audio;

internal sealed class NAudioDevice : IAudioDevice, IDisposable, ITransient
{
	private readonly string id;

	public string Name { get; }

	public MMDevice MMDevice { get; }

	public NAudioDevice(MMDevice mmDevice)
	{
		this.id = mmDevice.ID;
		this.MMDevice = mmDevice;

		this.Name = mmDevice.FriendlyName;
	}

	public override bool Equals(object? other) => other is NAudioDevice device && this.id.Equals(device.id);

	public override int GetHashCode() => this.id.GetHashCode();

	public void Dispose() => MMDevice.Dispose();
}
