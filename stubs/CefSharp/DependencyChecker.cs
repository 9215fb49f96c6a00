// Stand-in for CefSharp (not served): the stand-in ships no CEF binaries, so it knows no list of CEF files; it checks
// only the files its arguments name (the browser subprocess and the locale pack) and returns the missing ones.
using System.Collections.Generic;
using System.IO;

namespace CefSharp
{
    public static class DependencyChecker
    {
        public static List<string> CheckDependencies(bool checkOptional, bool packLoadingDisabled, string path,
                                                     string resourcesDirPath, string browserSubProcessPath,
                                                     string localePackFile)
        {
            var missing = new List<string>();
            if (browserSubProcessPath.Length > 0 && !File.Exists(browserSubProcessPath))
                missing.Add(browserSubProcessPath);
            var localePack = Path.Combine(path, localePackFile);
            if (!packLoadingDisabled && !File.Exists(localePack))
                missing.Add(localePack);
            return missing;
        }
    }
}
