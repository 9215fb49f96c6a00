/*
 * Gives consumers the application's WPF dispatcher without depending on App itself.
 */
using System.Windows.Threading;

namespace DeepL.Views
{
    public interface IApp
    {
        Dispatcher Dispatcher { get; }
    }
}
