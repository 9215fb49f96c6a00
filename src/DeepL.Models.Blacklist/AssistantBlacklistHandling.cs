/*
 * Marks a process as off-limits for the assistant when the general process blacklist flags it or
 * when any injected assistant blacklist does.
 */
using System.Collections.Generic;
using System.Linq;
using DeepL.Utilities;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.DI;

namespace DeepL.Models.Blacklist;

internal sealed class AssistantBlacklistHandling : IAssistantBlacklistHandling, IContainerInstance
{
    private readonly IAssistantBlacklist[] assistantBlacklists;
    private readonly IProcessBlacklistHandling processBlacklistHandling;

    public AssistantBlacklistHandling(
        IEnumerable<IAssistantBlacklist> assistantBlacklists,
        IProcessBlacklistHandling processBlacklistHandling)
    {
        this.processBlacklistHandling = processBlacklistHandling;
        // Copied to an array once, so lookups don't re-enumerate the injected sequence.
        this.assistantBlacklists = assistantBlacklists.ToArray();
    }

    /// <summary>
    /// Any result other than NotBlacklisted counts. The assistant blacklists are consulted only
    /// when that check passes, and with none registered the process check alone decides.
    /// </summary>
    public bool IsProcessAssistantBlacklisted(ProcessInfo processInfo) =>
        processBlacklistHandling.IsProcessBlacklisted(processInfo, false, true) != ProcessBlacklistResult.NotBlacklisted
     || assistantBlacklists.Any(blacklist => blacklist.IsProcessBlacklistedForAssistant(processInfo));
}
