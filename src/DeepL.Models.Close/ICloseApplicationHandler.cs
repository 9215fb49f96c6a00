using DeepL.Models.OptionsHandling;

#nullable enable

namespace DeepL.Models.Close
{
    /// <summary>
    /// An application handler that deals with standard closing behavior.
    /// </summary>
    public interface ICloseApplicationHandler
    {
        /// <summary>
        /// Gets the closing behavior.
        /// </summary>
        ClosingBehavior ClosingBehavior { get; }



        /// <summary>
        /// Updates the <see cref="ClosingBehavior"/>.
        /// </summary>
        void UpdateClosingBehavior(ClosingBehavior newValue);
    }
}
