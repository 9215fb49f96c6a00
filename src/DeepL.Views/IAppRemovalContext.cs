/*
 * Contract for the removal routine, keyed by the running app's instance id.
 */
namespace DeepL.Views
{
    public interface IAppRemovalContext
    {
        void Run(string applicationInstanceId);
    }
}
