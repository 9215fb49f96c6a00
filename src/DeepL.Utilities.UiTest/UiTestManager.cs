using DeepL.Utilities.DI;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Program;
using System.IO;

namespace DeepL.Utilities.UiTest
{
	/// <summary>
	/// Supplies the base folder that holds one subfolder per UI test id.
	/// </summary>
	public interface IUiTestDataDirectoryProvider
	{
		string UiTestDataDirectory { get; }
	}

	/// <summary>
	/// A manager object for UI tests
	/// </summary>
	public interface IUiTestManager
	{
		/// <summary>
		/// Gets whether a UI Test is running (true) or a regular operation (false)
		/// </summary>
		bool IsUiTestActive { get; }

		/// <summary>
		/// Gets the UI Test data directory in case UI Test is active
		/// </summary>
		string DataDirectory { get; }

		/// <summary>
		/// Writes the given contents into the given file when UI test is active, otherwise ignored
		/// </summary>
		/// <param name="filename">Name of the file</param>
		/// <param name="contents">Text that shall be written</param>
		void WriteFile(string filename, string contents);

		/// <summary>
		/// Appends the given contents into the given file when UI test is active, otherwise ignored
		/// </summary>
		/// <param name="filename">Name of the file</param>
		/// <param name="contents">Text that shall be written</param>
		void AppendFile(string filename, string contents);

		/// <summary>
		/// Creates an empty file when UI test is active, otherwise ignored
		/// </summary>
		void TouchFile(string filename);

		/// <summary>
		/// Deletes the file if it does exist and if UI test is active
		/// </summary>
		void DeleteFile(string filename);
	}

	/// <inheritdoc />
	public class UiTestManager : IUiTestManager, IContainerInstance
	{
		private readonly string uiTestBaseDirectory;
		private readonly IFileSystem fileSystem;
		private readonly IProgramArguments programArguments;

		/// <inheritdoc />
		public bool IsUiTestActive { get; }

		/// <inheritdoc />
		public string DataDirectory => Path.Combine(uiTestBaseDirectory, programArguments.UiTestId.ToString());

		/// <summary>
		/// Creates manager for UI tests, has to be created only once (normally in app initialization)
		/// </summary>
		/// <param name="programArguments">Information about the program arguments</param>
		/// <param name="dataDirectoryProvider">Provider of the UI test data directory</param>
		public UiTestManager(IProgramArguments programArguments, IUiTestDataDirectoryProvider dataDirectoryProvider, IFileSystem fileSystem)
		{
			this.programArguments = programArguments;
			uiTestBaseDirectory = dataDirectoryProvider.UiTestDataDirectory;
			// Captured once here, so every later call sees the same mode.
			IsUiTestActive = programArguments.IsUiTest;
			this.fileSystem = fileSystem;

			if (IsUiTestActive)
			{
				// The base directory has to exist before the per-run directory beneath it is
				// created.
				if (!this.fileSystem.IsDirectoryExists(uiTestBaseDirectory))
				{
					this.fileSystem.CreateDirectory(uiTestBaseDirectory);
				}

				// Each run's directory is wiped and recreated, so files from an earlier run with
				// the same id never leak into this one.
				if (this.fileSystem.IsDirectoryExists(DataDirectory))
				{
					this.fileSystem.DeleteDirectory(DataDirectory, false);
				}

				this.fileSystem.CreateDirectory(DataDirectory);
			}
		}

		/// <inheritdoc />
		public void DeleteFile(string filename)
		{
			if (!IsUiTestActive)
			{
				return;
			}

			fileSystem.TryDeleteFile(ToFullFileName(filename));
		}

		/// <inheritdoc />
		public void WriteFile(string filename, string contents)
		{
			if (!IsUiTestActive)
			{
				return;
			}

			string fullName = ToFullFileName(filename);
			if (fileSystem.IsFileExists(fullName))
			{
				fileSystem.DeleteFile(fullName);
			}

			fileSystem.WriteAllText(fullName, contents);
		}

		/// <inheritdoc />
		public void AppendFile(string filename, string contents)
		{
			if (!IsUiTestActive)
			{
				return;
			}

			if (!fileSystem.IsFileExists(ToFullFileName(filename)))
			{
				// A missing file is created by the write path, so appending never needs an
				// existing file.
				WriteFile(filename, contents);
				return;
			}

			string fullName = ToFullFileName(filename);
			fileSystem.AppendAllText(fullName, contents);
		}

		/// <inheritdoc />
		public void TouchFile(string filename)
		{
			// An existing file is cleared to empty, because WriteFile deletes it first.
			WriteFile(filename, string.Empty);
		}

		/// <summary>
		/// Names are resolved under this run's directory; with base "ui" and id 7, "a.txt" becomes
		/// "ui/7/a.txt". A rooted name makes Path.Combine return that name unchanged.
		/// </summary>
		private string ToFullFileName(string filename)
		{
			return Path.Combine(DataDirectory, filename);
		}
	}
}
