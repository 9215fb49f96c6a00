/*
 * Wraps one string, kept unchanged in the get-only Content property, which is set once in the
 * constructor.
 */
namespace DeepL.Models.Messages {
    public sealed class NmHostMessage : Message {
        public string Content { get; }

        public NmHostMessage(string messageString) {
            Content = messageString;
        }
    }
}
