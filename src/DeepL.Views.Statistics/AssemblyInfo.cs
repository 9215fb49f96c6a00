using System;
using System.Runtime.InteropServices;

[assembly: ClassInterface(ClassInterfaceType.None)]
[assembly: ComVisible(false)]
    
[assembly: CLSCompliant(true)]
[assembly: System.Windows.ThemeInfo(System.Windows.ResourceDictionaryLocation.None, System.Windows.ResourceDictionaryLocation.None)]

namespace DeepL.Views.Statistics;

internal class AssemblyInfo
{
}
