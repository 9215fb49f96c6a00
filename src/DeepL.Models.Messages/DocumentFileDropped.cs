namespace DeepL.Models.Messages {
    /// <summary>
    /// Message to signal when document files were dropped on application (e.g. in close-to-tray mode)
    /// </summary>
    public sealed class DocumentFileDropped : Message {
        public string[] Filepaths { get; }

        /// <summary>
        /// The array reference is kept as given, so changes made to it later show through; null is
        /// stored as is.
        /// </summary>
        public DocumentFileDropped(string[] filepaths) {
            Filepaths = filepaths;
        }
    }
}
