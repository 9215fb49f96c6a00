/*
 * Converts experiment choices to and from a flat JSON object that maps each experiment name to a
 * variant. Export writes each row's effective Choice, not its override setting, sorted by name.
 * Import parses such text back into a dictionary and returns an empty one when deserialization
 * yields null.
 */
using System.Text;
using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.Json;

namespace DeepL.ViewModels.HiddenMenu.Experiments;

internal static class ExperimentVariantImportExport
{
    public static string Export(IEnumerable<IAbExperimentOverwriteViewModel> experimentOverwrites)
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("{");
        List<IAbExperimentOverwriteViewModel> experimentOverwritesList = experimentOverwrites.OrderBy(x => x.Name).ToList();
        for (int i = 0; i < experimentOverwritesList.Count; i++)
        {
            var item = experimentOverwritesList[i];
            string choice = item.Choice == AbVariant.B ? "B" : "A";
            // Each entry is written as "name": "A" or "B", giving output like {"x": "A", "y":
            // "B"}.
            builder.Append($"\"{item.Name}\": \"{choice}\"");
            // The separator goes only between entries, so an empty sequence exports as {}.
            if (i < experimentOverwritesList.Count - 1)
            {
                builder.Append(", ");
            }
        }
        builder.Append("}");
        return builder.ToString();
    }

    public static IDictionary<string, AbVariant> Import(string jsonText) => new JsonConvert(false, false).Deserialize<Dictionary<string, AbVariant>>(jsonText) ?? new Dictionary<string, AbVariant>();
}
