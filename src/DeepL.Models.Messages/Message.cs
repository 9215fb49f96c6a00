/*
 * An abstract base with no members, so only its subclasses can be created and they carry any data.
 */
namespace DeepL.Models.Messages {
    public abstract class Message { }
}
