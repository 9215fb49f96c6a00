/*
 * Describes a business questionnaire's answers (whether it was completed or cancelled, reasons for
 * use, organisation size and app usages) and a writer that accepts a whole answer set.
 */
using System.Collections.Generic;

namespace DeepL.ViewModels.B2B.Display
{
    public enum AppUsage
    {
        ReadMessagesAndInformation = 0,
        LocalizeContentAndAssets = 1,
        WriteMailAndShortMessages = 2,
        CreateContent = 3,
        TranslateDocuments = 4,
    }

    public interface IB2BQuestionaireAnswers
    {
        QuestionareResult QuestionareResult { get; }
        /// <summary>
        /// Reasons and usages may hold several choices, so they are sequences, not single values.
        /// </summary>
        IEnumerable<UsingDeepLReason> UsingDeepLReasons { get; }
        OrganisationSize OrganisationSize { get; }
        IEnumerable<AppUsage> AppUsages { get; }
    }

    public interface IB2BQuestionaireAnswersWriter
    {
        void Write(IB2BQuestionaireAnswers answers);
    }

    public enum OrganisationSize
    {
        Unspecified = 0,
        Private = 1,
        From2To9 = 2,
        From10To499 = 3,
        From500To4999 = 4,
        MoreThan5000 = 5,
    }

    public enum QuestionareResult
    {
        /// <summary>
        /// Zero is the enum default, so an unset result reads as Unspecified.
        /// </summary>
        Unspecified = 0,
        Completed = 1,
        Cancelled = 2,
    }

    public enum UsingDeepLReason
    {
        Work = 0,
        Academic = 1,
        Private = 2,
    }
}
