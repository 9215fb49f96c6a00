namespace DeepL.Models.Messages {
    /// <summary>
    /// Message to signal when an image file was dropped on application (e.g. in close-to-tray mode)
    /// </summary>
    public sealed class ImageFileDropped : Message {
        public string Filepath { get; }

        /// <summary>
        /// The path is stored without checks, so null or empty passes through.
        /// </summary>
        public ImageFileDropped(string filepath) {
            Filepath = filepath;
        }
    }
}
