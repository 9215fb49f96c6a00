/*
 * Turns a function name and arguments into one call statement, "interface.function(args);", ready
 * to run in the page. Each argument becomes a script literal: null stays null, a string is quoted
 * with its content escaped, a bool becomes true or false, and anything else becomes camel-cased
 * JSON. For example, the string a"b becomes "a\"b", and an object with property Name becomes
 * {"name":...}.
 */
using System;
using System.Text;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;


namespace DeepL.ViewModels.Browser
{
    internal class FunctionScriptFormatter : IFunctionScriptFormatter
    {
        private static readonly JsonSerializerSettings serializerSettings = new()
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        private const string stringDelimiter = "\"";
        private const string parameterSeparator = ", ";

        public required ILogger Logger { get; init; }

        public string GetFunctionScript(string interfaceName, string functionName, params object[] parameters)
        {
            var builder = new StringBuilder().AppendFormat("{0}.{1}(", interfaceName, functionName);

            // ForEach takes a second action here, which appends the ", " separator.
            parameters.ForEach(item => builder.Append(GetJavascriptParameterAsString(item)), () => builder.Append(parameterSeparator));

            builder.Append(");");

            return builder.ToString();
        }

        private string GetJavascriptParameterAsString(object value)
        {
            // null is matched first, even though the parameter type is non-nullable, because
            // callers may pass null inside params arrays.
            return value switch
            {
                null => "null",
                string stringValue => stringDelimiter + JsonTextEscaper.Escape(stringValue) + stringDelimiter,
                bool boolValue => boolValue ? "true" : "false",
                _ => TryConvertToJson(value)
            };
        }

        private string TryConvertToJson(object value)
        {
            try
            {
                return JsonConvert.SerializeObject(value, serializerSettings);
            }
            catch (Exception exception)
            {
                Logger.Error("Could not serialize object of type '{ValueType}' to json string: {Exception}", value.GetType(), exception);
                // If serialization throws, the invariant-culture text of the value is used
                // instead, unquoted, so the call text is still produced.
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", value);
            }
        }
    }
}
