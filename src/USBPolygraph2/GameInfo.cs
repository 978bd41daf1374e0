/*
 * Holds one case's data: case name, subject name and gender, and the questions, each wrapped in
 * EQuestions.
 */
using Pelrerio.Libs;

namespace USBPolygraph2
{
    public class EQuestions
    {
        public string sQuestion;

        public EQuestions(string q)
        {
            sQuestion = q;
        }
    }

    public class GameInfo
    {
        public string sCase;
        public string sSubject;
        public bool bIsMale;

        public swObjectList<EQuestions> questionList;

        /// <summary>
        /// A new instance starts with sample values and an empty question list.
        /// </summary>
        public GameInfo()
        {
            sCase = "Stolen money";
            sSubject = "John Doe";
            bIsMale = true;
            questionList = new swObjectList<EQuestions>();
        }
    }
}
