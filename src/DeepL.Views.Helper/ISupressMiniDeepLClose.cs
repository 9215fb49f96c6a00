namespace DeepL.Views.Helper;

/// <summary>Marks a window that does not close the MiniDeepL popup when it takes the focus.</summary>
public interface ISupressMiniDeepLClose
{
}
