using System.Windows.Controls;

namespace DeepL.Views.Ui.Controls;

/// <summary>An alert banner of the app's controls library; views put their message into it as content.</summary>
public class AlertControl : ContentControl
{
}
