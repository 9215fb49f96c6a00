/*
 * Contract with a single check of whether using the assistant is allowed.
 */
namespace DeepL.ViewModels.Assistant;

public interface IAssistantUsageSpecification
{

    bool IsAllowed();
}
