/*
 * Builds the script text that calls a named interface function with the given parameters.
 */
namespace DeepL.ViewModels.Browser;

public interface IFunctionScriptFormatter
{
    string GetFunctionScript(string interfaceName, string functionName, params object[] parameters);
}
