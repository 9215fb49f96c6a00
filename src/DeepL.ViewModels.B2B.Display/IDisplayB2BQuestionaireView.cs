/*
 * A view that shows the questionnaire and returns the collected answers.
 */
namespace DeepL.ViewModels.B2B.Display
{
    public interface IDisplayB2BQuestionaireView
    {
        IB2BQuestionaireAnswers Show();
    }
}
