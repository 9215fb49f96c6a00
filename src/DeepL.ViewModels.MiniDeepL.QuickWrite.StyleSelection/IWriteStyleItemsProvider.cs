/*
 * Gives the write style items offered for one scope as a bindable collection.
 */
using System.Collections.ObjectModel;
using DeepL.Models.Write;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;

public interface IWriteStyleItemsProvider
{
    ObservableCollection<IWriteStyleItemViewModel> GetWriteStyles(WriteStyleScope scope);
}
